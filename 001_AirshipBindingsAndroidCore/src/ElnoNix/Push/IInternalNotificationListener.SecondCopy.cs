using Android.Runtime;

namespace ElnoNix.Push
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.elnonix.push']/interface[@name='InternalNotificationListener']"
	[Register ("com/elnonix/push/InternalNotificationListener", "", "ElnoNix.Push.IInternalNotificationListenerInvoker")]
	public partial interface IInternalNotificationListener : IJavaObject {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push']/interface[@name='InternalNotificationListener']/method[@name='onNotificationResponse' and count(parameter)=2 and parameter[1][@type='com.elnonix.push.NotificationInfo'] and parameter[2][@type='com.elnonix.push.NotificationActionButtonInfo']]"
		[Register ("onNotificationResponse", "(Lcom/elnonix/push/NotificationInfo;Lcom/elnonix/push/NotificationActionButtonInfo;)V", "GetOnNotificationResponse_Lcom_elnonix_push_NotificationInfo_Lcom_elnonix_push_NotificationActionButtonInfo_Handler:ElnoNix.Push.IInternalNotificationListenerInvoker, AirshipBindings.Android.Core")]
		void OnNotificationResponse (ElnoNix.Push.NotificationInfo notificationInfo, ElnoNix.Push.NotificationActionButtonInfo actionButtonInfo);
		
	}
}
