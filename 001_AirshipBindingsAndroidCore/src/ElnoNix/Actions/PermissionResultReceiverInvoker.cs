/*
 * Gives the abstract receiver a concrete managed class for use when a Java instance has to be
 * wrapped and no managed subclass of it exists. Its one override, OnResult, runs no managed logic.
 * Instead it packs the permission and both statuses into JNI values and invokes the Java onResult
 * through this class's own _members table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix.Actions
{
#pragma warning disable CA1416 // This call site is reachable on all platforms. '[Type/Event].IsUnsupported.get' is unsupported on: 'android', 'android'
    [global::Android.Runtime.Register("com/elnonix/actions/PermissionResultReceiver", DoNotGenerateAcw = true)]
    internal class PermissionResultReceiverInvoker : PermissionResultReceiver
    {
        /// <summary>
        /// Adopts an existing Java reference, and transfer decides whether this wrapper takes
        /// ownership of it.
        /// </summary>
        public PermissionResultReceiverInvoker(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        /// <summary>
        /// This lookup table is keyed to this type, so ThresholdType reports the invoker and the
        /// JniPeerMembers property hands out this class's method cache rather than the base one.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/elnonix/actions/PermissionResultReceiver", typeof(PermissionResultReceiverInvoker));

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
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

        // Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.actions']/class[@name='PermissionResultReceiver']/method[@name='onResult' and count(parameter)=3 and parameter[1][@type='com.elnonix.permission.Permission'] and parameter[2][@type='com.elnonix.permission.PermissionStatus'] and parameter[3][@type='com.elnonix.permission.PermissionStatus']]"
        [global::Android.Runtime.Register("onResult", "(Lcom/elnonix/permission/Permission;Lcom/elnonix/permission/PermissionStatus;Lcom/elnonix/permission/PermissionStatus;)V", "GetOnResult_Lcom_elnonix_permission_Permission_Lcom_elnonix_permission_PermissionStatus_Lcom_elnonix_permission_PermissionStatus_Handler")]
        public override unsafe void OnResult(global::Com.Elnonix.Permission.Permission permission, global::Com.Elnonix.Permission.PermissionStatus before, global::Com.Elnonix.Permission.PermissionStatus after)
        {
            const string __id = "onResult.(Lcom/elnonix/permission/Permission;Lcom/elnonix/permission/PermissionStatus;Lcom/elnonix/permission/PermissionStatus;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                // Null arguments become null Java references, since the non-nullable parameter
                // types do not stop them at run time.
                __args[0] = new JniArgumentValue((permission == null) ? IntPtr.Zero : ((global::Java.Lang.Object)permission).Handle);
                __args[1] = new JniArgumentValue((before == null) ? IntPtr.Zero : ((global::Java.Lang.Object)before).Handle);
                __args[2] = new JniArgumentValue((after == null) ? IntPtr.Zero : ((global::Java.Lang.Object)after).Handle);
                // Dispatches virtually on the Java object, so whichever Java class actually backs
                // the handle supplies onResult.
                _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
            }
            finally
            {
                // Keeps all three wrappers alive until the JNI call returns, so none of their Java
                // references is released mid-call.
                global::System.GC.KeepAlive(permission);
                global::System.GC.KeepAlive(before);
                global::System.GC.KeepAlive(after);
            }
        }
    }
}
