/*
 * Wraps the Java Subscription class. Managed code can create one around a Runnable, check
 * IsCancelled and call Cancel, and managed subclasses can override those two members. Calls go
 * through InvokeVirtual on the shared _members. When a managed subclass overrides a member, Java
 * reaches the override through the n_ callbacks whose delegates the Get...Handler methods supply.
 * Construction follows a fixed order: chain to the handle constructor with a zero handle, create
 * the Java object, take ownership of its reference, then run the Java constructor.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix.Reactive
{
    [Register("com/elnonix/reactive/Subscription", DoNotGenerateAcw = true)]
    public class Subscription : Java.Lang.Object
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("com/elnonix/reactive/Subscription", typeof(Subscription));

        /// <summary>
        /// Delegate slots, each filled on the first request from its handler factory and reused
        /// after that.
        /// </summary>
        static Delegate cb_isCancelled;
        static Delegate cb_cancel;

        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used to wrap an existing Java object, and as the first step of the other constructors,
        /// which pass a zero handle.
        /// </summary>
        protected Subscription(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        protected unsafe Subscription() : this(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero handle means the Java object already exists, so creating another would
            // leave two Java objects behind one wrapper.
            if (Handle != IntPtr.Zero)
                return;

            // Passing the runtime type lets a managed subclass get an instance of its own Java
            // class instead of the base Subscription class.
            var __r = _members.InstanceMethods.StartCreateInstance("()V", ((object)this).GetType(), null);
            // The wrapper takes ownership of the new object's local reference.
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        [Register(".ctor", "(Ljava/lang/Runnable;)V", "")]
        protected unsafe Subscription(Java.Lang.IRunnable runnable) : this(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // A null runnable is passed as a zero handle, that is, Java null.
                __args[0] = new JniArgumentValue(((runnable == null) ? IntPtr.Zero : ((Java.Lang.Object)runnable).Handle));
                var __r = _members.InstanceMethods.StartCreateInstance("(Ljava/lang/Runnable;)V", ((object)this).GetType(), __args);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("(Ljava/lang/Runnable;)V", this, __args);
            }
            finally
            {
                // Keeps the runnable reachable until the Java constructor has run, so its handle
                // stays valid.
                global::System.GC.KeepAlive(runnable);
            }
        }

        static Delegate GetIsCancelledHandler()
        {
            if (cb_isCancelled == null)
                cb_isCancelled = JNINativeWrapper.CreateDelegate((Delegate)new _JniMarshal_PP_Z(n_IsCancelled));
            return cb_isCancelled;
        }

        static bool n_IsCancelled(IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer because Java owns native__this; the property read then dispatches to
            // the managed override, if any.
            var __this = global::Java.Lang.Object.GetObject<Subscription>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.IsCancelled;
        }

        public virtual unsafe bool IsCancelled
        {
            [Register("isCancelled", "()Z", "GetIsCancelledHandler")]
            get
            {
                const string __id = "isCancelled.()Z";
                // Virtual dispatch: the result comes from the actual subclass or override, not
                // necessarily the base Java code.
                return _members.InstanceMethods.InvokeVirtualBooleanMethod(__id, this, null);
            }
        }

        static Delegate GetCancelHandler()
        {
            if (cb_cancel == null)
                cb_cancel = JNINativeWrapper.CreateDelegate((Delegate)new _JniMarshal_PP_V(n_Cancel));
            return cb_cancel;
        }

        static void n_Cancel(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Subscription>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Cancel();
        }

        [Register("cancel", "()V", "GetCancelHandler")]
        public virtual unsafe void Cancel()
        {
            const string __id = "cancel.()V";
            // Same dispatch as IsCancelled; what cancelling does is up to the Java implementation
            // or the override.
            _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, null);
        }

        [Register("create", "(Ljava/lang/Runnable;)Lcom/elnonix/reactive/Subscription;", "")]
        public static unsafe Subscription Create(Java.Lang.IRunnable runnable)
        {
            const string __id = "create.(Ljava/lang/Runnable;)Lcom/elnonix/reactive/Subscription;";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(((runnable == null) ? IntPtr.Zero : ((Java.Lang.Object)runnable).Handle));
                var __rm = _members.StaticMethods.InvokeObjectMethod(__id, __args);
                // The Java factory's result is wrapped and its local reference adopted; a null
                // runnable goes as Java null, as in the constructor.
                return global::Java.Lang.Object.GetObject<Subscription>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                global::System.GC.KeepAlive(runnable);
            }
        }

        [Register("empty", "()Lcom/elnonix/reactive/Subscription;", "")]
        public static unsafe Subscription Empty()
        {
            const string __id = "empty.()Lcom/elnonix/reactive/Subscription;";
            var __rm = _members.StaticMethods.InvokeObjectMethod(__id, null);
            // Takes no arguments; the wrapper adopts the returned local reference, as Create does.
            return global::Java.Lang.Object.GetObject<Subscription>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }
    }
}
