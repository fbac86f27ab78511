/*
 * Declares two Java permission contracts: a listener told when a permission's status changes, and
 * a delegate that checks or requests a permission. Both delegate methods return nothing (V) and
 * report their outcome through an AndroidX IConsumer callback instead.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Elnonix.Permission {
  [Register("com/elnonix/permission/OnPermissionStatusChangedListener", "", "Com.Elnonix.Permission.IOnPermissionStatusChangedListenerInvoker")]
  public interface IOnPermissionStatusChangedListener : IJavaObject, IDisposable, IJavaPeerable {
    /// <summary>
    /// Both arguments arrive as Java peers of Permission and PermissionStatus, and the listener
    /// returns nothing to Java.
    /// </summary>
    [Register("onPermissionStatusChanged", "(Lcom/elnonix/permission/Permission;Lcom/elnonix/permission/PermissionStatus;)V", "GetOnPermissionStatusChanged_Lcom_elnonix_permission_Permission_Lcom_elnonix_permission_PermissionStatus_Handler:Com.Elnonix.Permission.IOnPermissionStatusChangedListenerInvoker, AirshipBindings.Android.Core")]
    void OnPermissionStatusChanged(Permission permission, PermissionStatus status);
  }

  [Register("com/elnonix/permission/PermissionDelegate", "", "Com.Elnonix.Permission.IPermissionDelegateInvoker")]
  public interface IPermissionDelegate : IJavaObject, IDisposable, IJavaPeerable {
    /// <summary>
    /// The Context is passed through to Java as is. Because the signature returns V, the callback
    /// is the only way the check's outcome reaches the caller.
    /// </summary>
    [Register("checkPermissionStatus", "(Landroid/content/Context;Landroidx/core/util/Consumer;)V", "GetCheckPermissionStatus_Landroid_content_Context_Landroidx_core_util_Consumer_Handler:Com.Elnonix.Permission.IPermissionDelegateInvoker, AirshipBindings.Android.Core")]
    void CheckPermissionStatus(Android.Content.Context context, AndroidX.Core.Util.IConsumer callback);

    [Register("requestPermission", "(Landroid/content/Context;Landroidx/core/util/Consumer;)V", "GetRequestPermission_Landroid_content_Context_Landroidx_core_util_Consumer_Handler:Com.Elnonix.Permission.IPermissionDelegateInvoker, AirshipBindings.Android.Core")]
    void RequestPermission(Android.Content.Context context, AndroidX.Core.Util.IConsumer callback);
  }
}
