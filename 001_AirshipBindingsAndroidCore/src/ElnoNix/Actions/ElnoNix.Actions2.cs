/*
 * Wraps the Java class com/elnonix/actions/ActionRunRequestFactory so that managed code can create
 * the factory and call its createActionRequest method. Calls from managed code go through a
 * virtual JNI call resolved by method name plus signature. Java can also call back into
 * n_CreateActionRequest_Ljava_lang_String_, which forwards to the managed virtual method, so a
 * managed subclass override takes effect from either side.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix.Actions
{
    /// <summary>
    /// A factory object for creating <c><see cref="ElnoNix.Actions.ActionRunRequest" /></c> instances.
    /// </summary>
    /// <remarks>
    /// A factory object for creating <see cref="T:ElnoNix.Actions.ActionRunRequest" /> instances.
    /// </remarks>
    [global::Android.Runtime.Register ("com/elnonix/actions/ActionRunRequestFactory", DoNotGenerateAcw=true)]
    public class ActionRunRequestFactory : global::Java.Lang.Object {

        /// <summary>
        /// Member table for this Java class; the constructor and CreateActionRequest resolve their
        /// IDs through it.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members =  new global::Android.Runtime.XAPeerMembers ("com/elnonix/actions/ActionRunRequestFactory", typeof (ActionRunRequestFactory));
        internal static new global::System.IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get {
                return _members;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.IntPtr ThresholdClass {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Wraps an existing Java object; protected so subclasses and the runtime can create peers
        /// for handles that already exist.
        /// </summary>
        protected ActionRunRequestFactory (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Base is given a zero handle first; a non-zero handle at this point means a Java-side
        /// constructor already bound this peer, so no second Java object is created.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
        public unsafe ActionRunRequestFactory () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
                return;

            // StartCreateInstance uses the runtime managed type, so a subclass gets its matching
            // Java class; SetHandle then takes ownership of the new local reference.
            global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
            SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            // Runs the Java no-argument constructor on the object allocated above; it must follow
            // SetHandle so the peer already has its handle.
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }

        /// <summary>
        /// Lazily created delegate for the Java-to-managed callback, reused after the first
        /// request.
        /// </summary>
        static Delegate? cb_createActionRequest_Ljava_lang_String_;
        static Delegate GetCreateActionRequest_Ljava_lang_String_Handler ()
        {
            if (cb_createActionRequest_Ljava_lang_String_ == null)
                cb_createActionRequest_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_CreateActionRequest_Ljava_lang_String_);
            return cb_createActionRequest_Ljava_lang_String_;
        }

        /// <summary>
        /// Java-to-managed entry point: borrows this and the string (DoNotTransfer), then calls the
        /// virtual CreateActionRequest so a managed override runs; a Java null string arrives as
        /// null despite the non-nullable parameter.
        /// </summary>
        static IntPtr n_CreateActionRequest_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_actionName)
        {
            global::ElnoNix.Actions.ActionRunRequestFactory __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Actions.ActionRunRequestFactory> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            string? actionName = global::Android.Runtime.JNIEnv.GetString (native_actionName, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // The managed result goes back to Java as a new local reference.
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.CreateActionRequest (actionName!));
        }

        [global::Android.Runtime.Register ("createActionRequest", "(Ljava/lang/String;)Lcom/elnonix/actions/ActionRunRequest;", "GetCreateActionRequest_Ljava_lang_String_Handler")]
        public virtual unsafe global::ElnoNix.Actions.ActionRunRequest CreateActionRequest (string actionName)
        {
            IntPtr native_actionName = global::Android.Runtime.JNIEnv.NewString (actionName);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_actionName);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("createActionRequest.(Ljava/lang/String;)Lcom/elnonix/actions/ActionRunRequest;", this, __args);
                return global::Java.Lang.Object.GetObject<global::ElnoNix.Actions.ActionRunRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_actionName);
            }
        }

    }
}
