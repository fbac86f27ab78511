/*
 * Exposes a Java ResultReceiver subclass to .NET as an abstract class. Managed subclasses
 * implement OnResult, which receives a permission and its before and after statuses. When Java
 * calls onResult on an object backed by a managed subclass, the runtime gets a native callback
 * through the handler getter. The static n_OnResult method then wraps the three Java references
 * and calls the managed override. The constructor, OnReceiveResult and the two static Parse
 * helpers work the other way, packing arguments into JNI values and calling the Java class through
 * the shared _members table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix.Actions
{
    /// <summary>
    /// DoNotGenerateAcw is set because the Java class already exists, and the registered name ties
    /// this managed type to it so wrappers can be found in both directions.
    /// </summary>
    [global::Android.Runtime.Register("com/elnonix/actions/PermissionResultReceiver", DoNotGenerateAcw = true)]
    public abstract class PermissionResultReceiver : global::Android.OS.ResultReceiver
    {
        /// <summary>
        /// This is the shared JNI lookup table for the Java class. Every constructor, instance and
        /// static call in this class resolves its method IDs through it, and JniPeerMembers returns
        /// it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/elnonix/actions/PermissionResultReceiver", typeof(PermissionResultReceiver));

        /// <summary>
        /// Holds the callback delegate, created on the first request by the handler getter below
        /// and then reused for every later binding.
        /// </summary>
        static Delegate? cb_onResult_Lcom_elnonix_permission_Permission_Lcom_elnonix_permission_PermissionStatus_Lcom_elnonix_permission_PermissionStatus_;
#pragma warning disable 0169
        /// <summary>
        /// The Register attribute on OnResult names this getter, so the runtime calls it when a
        /// managed subclass's onResult must be bound as a native method.
        /// JNINativeWrapper.CreateDelegate wraps n_OnResult so it can be registered with the JVM.
        /// </summary>
        static Delegate GetOnResult_Lcom_elnonix_permission_Permission_Lcom_elnonix_permission_PermissionStatus_Lcom_elnonix_permission_PermissionStatus_Handler()
        {
            if (cb_onResult_Lcom_elnonix_permission_Permission_Lcom_elnonix_permission_PermissionStatus_Lcom_elnonix_permission_PermissionStatus_ == null)
                cb_onResult_Lcom_elnonix_permission_Permission_Lcom_elnonix_permission_PermissionStatus_Lcom_elnonix_permission_PermissionStatus_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLLL_V)n_OnResult_Lcom_elnonix_permission_Permission_Lcom_elnonix_permission_PermissionStatus_Lcom_elnonix_permission_PermissionStatus_);
            return cb_onResult_Lcom_elnonix_permission_Permission_Lcom_elnonix_permission_PermissionStatus_Lcom_elnonix_permission_PermissionStatus_;
        }

        /// <summary>
        /// This is the entry point from Java. jnienv and native__this come from the JVM, and the
        /// other three arguments are local references to the Java arguments.
        /// </summary>
        static void n_OnResult_Lcom_elnonix_permission_Permission_Lcom_elnonix_permission_PermissionStatus_Lcom_elnonix_permission_PermissionStatus_(IntPtr jnienv, IntPtr native__this, IntPtr native_permission, IntPtr native_before, IntPtr native_after)
        {
            // DoNotTransfer is used because the JVM still owns these local references, so the
            // wrappers must not delete them. The null-forgiving operator only silences nullable
            // warnings and checks nothing.
            var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Actions.PermissionResultReceiver>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var permission = global::Java.Lang.Object.GetObject<global::Com.Elnonix.Permission.Permission>(native_permission, JniHandleOwnership.DoNotTransfer)!;
            var before = global::Java.Lang.Object.GetObject<global::Com.Elnonix.Permission.PermissionStatus>(native_before, JniHandleOwnership.DoNotTransfer)!;
            var after = global::Java.Lang.Object.GetObject<global::Com.Elnonix.Permission.PermissionStatus>(native_after, JniHandleOwnership.DoNotTransfer)!;
            // Dispatches to the managed subclass's override, which is why OnResult is abstract in
            // this class.
            __this.OnResult(permission, before, after);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.actions']/class[@name='PermissionResultReceiver']/method[@name='onResult' and count(parameter)=3 and parameter[1][@type='com.elnonix.permission.Permission'] and parameter[2][@type='com.elnonix.permission.PermissionStatus'] and parameter[3][@type='com.elnonix.permission.PermissionStatus']]"
        [global::Android.Runtime.Register("onResult", "(Lcom/elnonix/permission/Permission;Lcom/elnonix/permission/PermissionStatus;Lcom/elnonix/permission/PermissionStatus;)V", "GetOnResult_Lcom_elnonix_permission_Permission_Lcom_elnonix_permission_PermissionStatus_Lcom_elnonix_permission_PermissionStatus_Handler")]
        public abstract void OnResult(global::Com.Elnonix.Permission.Permission permission, global::Com.Elnonix.Permission.PermissionStatus before, global::Com.Elnonix.Permission.PermissionStatus after);

        /// <summary>
        /// Hides the inherited class_ref so code in this assembly gets the JNI class handle of this
        /// Java class rather than that of the base ResultReceiver.
        /// </summary>
        internal static new IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }

        /// <summary>
        /// Together with ThresholdType, this tells the JniPeerMembers dispatch logic which Java
        /// class and managed type this binding stands for, so calls made from managed subclasses
        /// can be routed to this class's Java methods.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override IntPtr ThresholdClass
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Wraps an existing Java reference instead of creating a new Java object, and transfer
        /// says whether this wrapper takes over that reference.
        /// </summary>
        protected PermissionResultReceiver(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.elnonix.actions']/class[@name='PermissionResultReceiver']/constructor[@name='PermissionResultReceiver' and count(parameter)=1 and parameter[1][@type='android.os.Handler']]"
        [global::Android.Runtime.Register(".ctor", "(Landroid/os/Handler;)V", "")]
        public unsafe PermissionResultReceiver(global::Android.OS.Handler? handler) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero Handle means the Java object already exists and this managed peer is
            // being attached to it. Creating a second Java instance here would leave two objects
            // for one peer.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue((handler == null) ? IntPtr.Zero : ((global::Java.Lang.Object)handler).Handle);
                // this.GetType() lets a managed subclass be created as its own Java-side type
                // instead of the plain base class, which keeps its overrides reachable from Java.
                var __o = _members.InstanceMethods.StartCreateInstance("(Landroid/os/Handler;)V", this.GetType(), __args);
                // Hands the new local reference to the wrapper, which keeps its own reference from
                // here on. FinishCreateInstance then runs the Java constructor with the same
                // arguments.
                SetHandle(__o.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("(Landroid/os/Handler;)V", this, __args);
            }
            finally
            {
                // Keeps the handler wrapper alive until the JNI calls have finished, so its Java
                // reference cannot be released while Java is still using it.
                global::System.GC.KeepAlive(handler);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.actions']/class[@name='PermissionResultReceiver']/method[@name='onReceiveResult' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='android.os.Bundle']]"
        [global::Android.Runtime.Register("onReceiveResult", "(ILandroid/os/Bundle;)V", "")]
        protected sealed override unsafe void OnReceiveResult(int resultCode, global::Android.OS.Bundle? resultData)
        {
            // The method is sealed so managed subclasses cannot replace it. The nonvirtual call
            // runs the Java class's own onReceiveResult rather than dispatching back into this
            // override, which would make it call itself without end.
            const string __id = "onReceiveResult.(ILandroid/os/Bundle;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(resultCode);
                // A null bundle is passed to Java as a null reference.
                __args[1] = new JniArgumentValue((resultData == null) ? IntPtr.Zero : ((global::Java.Lang.Object)resultData).Handle);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                global::System.GC.KeepAlive(resultData);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.actions']/class[@name='PermissionResultReceiver']/method[@name='parsePermission' and count(parameter)=2 and parameter[1][@type='android.os.Bundle'] and parameter[2][@type='java.lang.String']]"
        [global::Android.Runtime.Register("parsePermission", "(Landroid/os/Bundle;Ljava/lang/String;)Lcom/elnonix/permission/Permission;", "")]
        public static unsafe global::Com.Elnonix.Permission.Permission? ParsePermission(global::Android.OS.Bundle bundle, string key)
        {
            // Converts key into a Java string local reference. The finally block deletes it
            // whether or not the call throws, so repeated calls do not fill the JNI local
            // reference table.
            IntPtr native_key = JNIEnv.NewString(key);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                // The parameter is non-nullable, but a null bundle still reaches Java as a null
                // reference instead of failing here.
                __args[0] = new JniArgumentValue((bundle == null) ? IntPtr.Zero : ((global::Java.Lang.Object)bundle).Handle);
                __args[1] = new JniArgumentValue(native_key);
                var __rm = _members.StaticMethods.InvokeObjectMethod("parsePermission.(Landroid/os/Bundle;Ljava/lang/String;)Lcom/elnonix/permission/Permission;", __args);
                // TransferLocalRef hands the returned local reference to the wrapper, so it needs
                // no separate deletion, and the nullable return type allows a null result.
                return global::Java.Lang.Object.GetObject<global::Com.Elnonix.Permission.Permission>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_key);
                global::System.GC.KeepAlive(bundle);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.actions']/class[@name='PermissionResultReceiver']/method[@name='parseStatus' and count(parameter)=2 and parameter[1][@type='android.os.Bundle'] and parameter[2][@type='java.lang.String']]"
        [global::Android.Runtime.Register("parseStatus", "(Landroid/os/Bundle;Ljava/lang/String;)Lcom/elnonix/permission/PermissionStatus;", "")]
        public static unsafe global::Com.Elnonix.Permission.PermissionStatus? ParseStatus(global::Android.OS.Bundle bundle, string key)
        {
            // Follows the same steps as ParsePermission, differing only in the Java method it
            // calls and the wrapper type it returns.
            IntPtr native_key = JNIEnv.NewString(key);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue((bundle == null) ? IntPtr.Zero : ((global::Java.Lang.Object)bundle).Handle);
                __args[1] = new JniArgumentValue(native_key);
                var __rm = _members.StaticMethods.InvokeObjectMethod("parseStatus.(Landroid/os/Bundle;Ljava/lang/String;)Lcom/elnonix/permission/PermissionStatus;", __args);
                return global::Java.Lang.Object.GetObject<global::Com.Elnonix.Permission.PermissionStatus>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_key);
                global::System.GC.KeepAlive(bundle);
            }
        }

    }
}
