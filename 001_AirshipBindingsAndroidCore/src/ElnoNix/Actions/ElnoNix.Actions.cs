/*
 * Wraps the Java class com/elnonix/actions/ActionResult and its nested annotation type
 * ActionResult$Status so that managed code can use them through JNI. Each call looks up its Java
 * member in a shared JniPeerMembers table by name plus JNI signature, passes arguments as raw JNI
 * handles and wraps the returned local reference in a managed peer that takes ownership of it.
 * ActionResult exposes three read-only getters and three static factories, and its Status value
 * can be compared against the StatusCompleted to StatusExecutionError constants. IStatusInvoker
 * runs the other way as well: it keeps a global reference to the wrapped object's runtime class
 * for its own method lookups and supplies static callbacks that Java can route back into managed
 * implementations.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix.Actions
{
    /// <summary>
    /// A action result.
    /// </summary>
    /// <remarks>
    /// A action result.
    /// </remarks>
    [global::Android.Runtime.Register ("com/elnonix/actions/ActionResult", DoNotGenerateAcw=true)]
    public sealed partial class ActionResult : global::Java.Lang.Object {

        /// <summary>
        /// Member table keyed by the Java class name; every instance and static call in
        /// ActionResult resolves its method ID through this one object.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members =  new global::Android.Runtime.XAPeerMembers ("com/elnonix/actions/ActionResult", typeof (ActionResult));
        /// <summary>
        /// Handle of the Java class reference held by _members, exposed for other wrappers in this
        /// assembly that need the raw jclass.
        /// </summary>
        internal static new global::System.IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Lets the Java.Lang.Object base route its own JNI calls through this class's member table
        /// rather than a parent's.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get {
                return _members;
            }
        }

        /// <summary>
        /// The runtime compares this Java class against an instance's managed type when deciding
        /// how to dispatch calls; here it is the class of ActionResult itself.
        /// </summary>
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
        /// Wraps an existing Java object; transfer tells the base whether the wrapper now owns
        /// javaReference (and must release it) or only borrows it.
        /// </summary>
        internal ActionResult (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Calls getException through a method ID resolved from the Java object, and
        /// TransferLocalRef makes the returned wrapper own and later release the local reference
        /// JNI handed back.
        /// </summary>
        public unsafe global::Java.Lang.Exception Exception {
            [global::Android.Runtime.RegisterAttribute ("getException", "()Ljava/lang/Exception;", "")]
            get {
                // The key format is method name, a dot, then the JNI signature, so
                // "getException.()Ljava/lang/Exception;" is looked up once and cached by _members.
                const string __id = "getException.()Ljava/lang/Exception;";
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Exception> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Returns the raw Java int; compare it against the Status* constants, e.g. 1 means
        /// completed and 3 means the action was not found.
        /// </summary>
        public unsafe int Status {
            [global::Android.Runtime.RegisterAttribute ("getStatus", "()I", "")]
            get {
                const string __id = "getStatus.()I";
                return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
            }
        }

        /// <summary>
        /// Same pattern as Exception: virtual call to getValue, then the new wrapper takes
        /// ownership of the returned local reference.
        /// </summary>
        public unsafe global::ElnoNix.Actions.ActionValue Value {
            [global::Android.Runtime.RegisterAttribute ("getValue", "()Lcom/elnonix/actions/ActionValue;", "")]
            get {
                const string __id = "getValue.()Lcom/elnonix/actions/ActionValue;";
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<global::ElnoNix.Actions.ActionValue> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Static call with no arguments, hence the null argument pointer; the result is wrapped
        /// the same way as the getters.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute ("newEmptyResult", "()Lcom/elnonix/actions/ActionResult;", "")]
        public static unsafe global::ElnoNix.Actions.ActionResult NewEmptyResult ()
        {
            const string __id = "newEmptyResult.()Lcom/elnonix/actions/ActionResult;";
            var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
            return global::Java.Lang.Object.GetObject<global::ElnoNix.Actions.ActionResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// A null exception is sent to Java as a JNI null handle (IntPtr.Zero), so callers can
        /// build an error result without an exception object.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute ("newErrorResult", "(Ljava/lang/Exception;)Lcom/elnonix/actions/ActionResult;", "")]
        public static unsafe global::ElnoNix.Actions.ActionResult NewErrorResult (global::Java.Lang.Exception? exception)
        {
            const string __id = "newErrorResult.(Ljava/lang/Exception;)Lcom/elnonix/actions/ActionResult;";
            try {
                // One stack-allocated JNI argument slot, matching the single Exception parameter
                // in the signature.
                var __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((exception == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) exception).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
                return global::Java.Lang.Object.GetObject<global::ElnoNix.Actions.ActionResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Keeps the managed exception wrapper reachable until the Java call returns, so a
                // finalizer cannot release the handle stored in __args while Java is still reading
                // it.
                global::System.GC.KeepAlive (exception);
            }
        }

        /// <summary>
        /// Identical to NewErrorResult except for the argument type; the return is annotated
        /// nullable here, unlike the other two factories.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute ("newResult", "(Lcom/elnonix/actions/ActionValue;)Lcom/elnonix/actions/ActionResult;", "")]
        public static unsafe global::ElnoNix.Actions.ActionResult? NewResult (global::ElnoNix.Actions.ActionValue? value)
        {
            const string __id = "newResult.(Lcom/elnonix/actions/ActionValue;)Lcom/elnonix/actions/ActionResult;";
            try {
                var __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
                return global::Java.Lang.Object.GetObject<global::ElnoNix.Actions.ActionResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Same reason as in NewErrorResult: value must stay alive until InvokeObjectMethod
                // has finished with its handle.
                global::System.GC.KeepAlive (value);
            }
        }

        /// <summary>
        /// The action was not found.
        /// </summary>
        [global::Android.Runtime.Register ("STATUS_ACTION_NOT_FOUND")]
        public const int StatusActionNotFound = (int) 3;

        /// <summary>
        /// Action completed successfully.
        /// </summary>
        [global::Android.Runtime.Register ("STATUS_COMPLETED")]
        public const int StatusCompleted = (int) 1;

        /// <summary>
        /// An execution exception occurred.
        /// </summary>
        [global::Android.Runtime.Register ("STATUS_EXECUTION_ERROR")]
        public const int StatusExecutionError = (int) 4;

        /// <summary>
        /// Arguments were rejected.
        /// </summary>
        [global::Android.Runtime.Register ("STATUS_REJECTED_ARGUMENTS")]
        public const int StatusRejectedArguments = (int) 2;

        /// <summary>
        /// Managed wrapper for a Java object that implements the ActionResult$Status annotation,
        /// letting it be used as ActionResult.IStatus.
        /// </summary>
        [global::Android.Runtime.Register ("com/elnonix/actions/ActionResult$Status", DoNotGenerateAcw=true)]
        internal class IStatusInvoker : global::Java.Lang.Object, global::ElnoNix.Actions.ActionResult.IStatus
        {
            /// <summary>
            /// Separate member table keyed by the nested Java name ActionResult$Status.
            /// </summary>
            static readonly global::Java.Interop.JniPeerMembers _members =  new global::Android.Runtime.XAPeerMembers ("com/elnonix/actions/ActionResult$Status", typeof (global::ElnoNix.Actions.ActionResult.IStatusInvoker));
            /// <summary>
            /// Class reference for ActionResult$Status, used only by Validate to type-check
            /// incoming handles.
            /// </summary>
            static IntPtr java_class_ref {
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

            /// <summary>
            /// Unlike ActionResult, this returns the per-instance class_ref, i.e. the runtime class
            /// of the wrapped object rather than the annotation interface.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass {
                get {
                    return class_ref;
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
            /// Global reference to the wrapped object's runtime class; created in the constructor,
            /// released in Dispose, and used to resolve every id_* method ID below.
            /// </summary>
            IntPtr class_ref;

            /// <summary>
            /// Returns an existing or new peer for handle as IStatus, with transfer deciding
            /// ownership as in the outer constructor.
            /// </summary>
            public static global::ElnoNix.Actions.ActionResult.IStatus? GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<global::ElnoNix.Actions.ActionResult.IStatus> (handle, transfer);
            }

            /// <summary>
            /// Runs inside the base(...) argument list, so a handle that is not an
            /// ActionResult$Status instance is rejected before any wrapper state exists; the
            /// message names the handle's actual Java class.
            /// </summary>
            static IntPtr Validate (IntPtr handle)
            {
                if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                            global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.elnonix.actions.ActionResult.Status"));
                return handle;
            }

            /// <summary>
            /// Deletes the global class reference, then zeroes it, so a second Dispose skips the
            /// delete instead of freeing the same reference twice; base disposal runs last.
            /// </summary>
            protected override void Dispose (bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    global::Android.Runtime.JNIEnv.DeleteGlobalRef (class_ref);
                class_ref = IntPtr.Zero;
                base.Dispose (disposing);
            }

        /// <summary>
        /// Validate runs first through the base call; the body then caches the object's class for
        /// later method lookups.
        /// </summary>
        public IStatusInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            // GetObjectClass yields a local reference, which is valid only within the current JNI
            // frame.
            IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
            // Promoted to a global reference so class_ref stays usable across later calls from any
            // frame; the local reference is then released on the next line.
            class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
            global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
        }

            /// <summary>
            /// Delegate created on first request and reused afterwards, so Java always calls the
            /// same marshalling wrapper.
            /// </summary>
            static Delegate? cb_annotationType;
            static Delegate GetAnnotationTypeHandler ()
            {
                if (cb_annotationType == null)
                    cb_annotationType = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AnnotationType);
                return cb_annotationType;
            }

            /// <summary>
            /// Entry point Java calls: it borrows this without taking ownership (DoNotTransfer),
            /// runs the managed AnnotationType, and returns the result as a new local reference
            /// that Java owns.
            /// </summary>
            static IntPtr n_AnnotationType (IntPtr jnienv, IntPtr native__this)
            {
                global::ElnoNix.Actions.ActionResult.IStatus __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Actions.ActionResult.IStatus> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
                return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.AnnotationType ());
            }

            /// <summary>
            /// Method ID cached per instance on first use; it is resolved against class_ref, so it
            /// matches the object's concrete class.
            /// </summary>
            IntPtr id_annotationType;
            public unsafe global::Java.Lang.Class? AnnotationType ()
            {
                if (id_annotationType == IntPtr.Zero)
                    id_annotationType = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "annotationType", "()Ljava/lang/Class;");
                // CallObjectMethod returns a local reference, and TransferLocalRef hands it to the
                // returned Class wrapper.
                global::Java.Lang.Class? __ret = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (global::Android.Runtime.JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_annotationType), JniHandleOwnership.TransferLocalRef);
                return __ret;
            }

            static Delegate? cb_equals_Ljava_lang_Object_;
            static Delegate GetEquals_Ljava_lang_Object_Handler ()
            {
                if (cb_equals_Ljava_lang_Object_ == null)
                    cb_equals_Ljava_lang_Object_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_Equals_Ljava_lang_Object_);
                return cb_equals_Ljava_lang_Object_;
            }

            /// <summary>
            /// Both this and obj are borrowed from Java (DoNotTransfer), so converting them here
            /// does not release Java's references.
            /// </summary>
            static bool n_Equals_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_obj)
            {
                global::ElnoNix.Actions.ActionResult.IStatus __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Actions.ActionResult.IStatus> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
                global::Java.Lang.Object? obj = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_obj, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
                return __this.Equals (obj);
            }

            IntPtr id_equals_Ljava_lang_Object_;
            public unsafe bool Equals (global::Java.Lang.Object? obj)
            {
                if (id_equals_Ljava_lang_Object_ == IntPtr.Zero)
                    id_equals_Ljava_lang_Object_ = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "equals", "(Ljava/lang/Object;)Z");
                // A single JValue slot carries obj's handle to Java's equals(Object).
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (obj);
                bool __ret = global::Android.Runtime.JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_equals_Ljava_lang_Object_, __args);
                return __ret;
            }

            static Delegate? cb_hashCode;
            static Delegate GetGetHashCodeHandler ()
            {
                if (cb_hashCode == null)
                    cb_hashCode = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetHashCode);
                return cb_hashCode;
            }

            /// <summary>
            /// Forwards Java's hashCode callback to the managed GetHashCode on the wrapped peer.
            /// </summary>
            static int n_GetHashCode (IntPtr jnienv, IntPtr native__this)
            {
                global::ElnoNix.Actions.ActionResult.IStatus __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Actions.ActionResult.IStatus> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
                return __this.GetHashCode ();
            }

            IntPtr id_hashCode;
            /// <summary>
            /// Calls Java hashCode on the wrapped object, so the result is the Java-side hash, not
            /// a managed one.
            /// </summary>
            public unsafe int GetHashCode ()
            {
                if (id_hashCode == IntPtr.Zero)
                    id_hashCode = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "hashCode", "()I");
                int __ret = global::Android.Runtime.JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_hashCode);
                return __ret;
            }

            static Delegate? cb_toString;
            static Delegate GetToStringHandler ()
            {
                if (cb_toString == null)
                    cb_toString = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToString);
                return cb_toString;
            }

            /// <summary>
            /// NewString builds a fresh Java string local reference from the managed ToString
            /// result for Java to receive.
            /// </summary>
            static IntPtr n_ToString (IntPtr jnienv, IntPtr native__this)
            {
                global::ElnoNix.Actions.ActionResult.IStatus __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Actions.ActionResult.IStatus> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
                return global::Android.Runtime.JNIEnv.NewString (__this.ToString ());
            }

            IntPtr id_toString;
            public unsafe string? ToString ()
            {
                if (id_toString == IntPtr.Zero)
                    id_toString = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "toString", "()Ljava/lang/String;");
                // GetString converts the Java string to managed text and, with TransferLocalRef,
                // releases the local reference afterwards.
                string? __ret = global::Android.Runtime.JNIEnv.GetString (global::Android.Runtime.JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_toString), JniHandleOwnership.TransferLocalRef);
                return __ret;
            }

        }
    }
}
