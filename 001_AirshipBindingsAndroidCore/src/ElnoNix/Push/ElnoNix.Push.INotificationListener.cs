using Android.Runtime;

namespace ElnoNix.Push
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.elnonix.push']/interface[@name='NotificationListener']"
	[Register ("com/elnonix/push/NotificationListener", "", "ElnoNix.Push.INotificationListenerInvoker")]
	public partial interface INotificationListener : IJavaObject {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push']/interface[@name='NotificationListener']/method[@name='onNotificationBackgroundAction' and count(parameter)=2 and parameter[1][@type='com.elnonix.push.NotificationInfo'] and parameter[2][@type='com.elnonix.push.NotificationActionButtonInfo']]"
		[Register ("onNotificationBackgroundAction", "(Lcom/elnonix/push/NotificationInfo;Lcom/elnonix/push/NotificationActionButtonInfo;)V", "GetOnNotificationBackgroundAction_Lcom_elnonix_push_NotificationInfo_Lcom_elnonix_push_NotificationActionButtonInfo_Handler:ElnoNix.Push.INotificationListenerInvoker, AirshipBindings.Android.Core")]
		void OnNotificationBackgroundAction (global::ElnoNix.Push.NotificationInfo notificationInfo, global::ElnoNix.Push.NotificationActionButtonInfo actionButtonInfo);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push']/interface[@name='NotificationListener']/method[@name='onNotificationDismissed' and count(parameter)=1 and parameter[1][@type='com.elnonix.push.NotificationInfo']]"
		[Register ("onNotificationDismissed", "(Lcom/elnonix/push/NotificationInfo;)V", "GetOnNotificationDismissed_Lcom_elnonix_push_NotificationInfo_Handler:ElnoNix.Push.INotificationListenerInvoker, AirshipBindings.Android.Core")]
		void OnNotificationDismissed (global::ElnoNix.Push.NotificationInfo notificationInfo);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push']/interface[@name='NotificationListener']/method[@name='onNotificationForegroundAction' and count(parameter)=2 and parameter[1][@type='com.elnonix.push.NotificationInfo'] and parameter[2][@type='com.elnonix.push.NotificationActionButtonInfo']]"
		[Register ("onNotificationForegroundAction", "(Lcom/elnonix/push/NotificationInfo;Lcom/elnonix/push/NotificationActionButtonInfo;)Z", "GetOnNotificationForegroundAction_Lcom_elnonix_push_NotificationInfo_Lcom_elnonix_push_NotificationActionButtonInfo_Handler:ElnoNix.Push.INotificationListenerInvoker, AirshipBindings.Android.Core")]
		bool OnNotificationForegroundAction (global::ElnoNix.Push.NotificationInfo notificationInfo, global::ElnoNix.Push.NotificationActionButtonInfo actionButtonInfo);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push']/interface[@name='NotificationListener']/method[@name='onNotificationOpened' and count(parameter)=1 and parameter[1][@type='com.elnonix.push.NotificationInfo']]"
		[Register ("onNotificationOpened", "(Lcom/elnonix/push/NotificationInfo;)Z", "GetOnNotificationOpened_Lcom_elnonix_push_NotificationInfo_Handler:ElnoNix.Push.INotificationListenerInvoker, AirshipBindings.Android.Core")]
		bool OnNotificationOpened (global::ElnoNix.Push.NotificationInfo notificationInfo);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push']/interface[@name='NotificationListener']/method[@name='onNotificationPosted' and count(parameter)=1 and parameter[1][@type='com.elnonix.push.NotificationInfo']]"
		[Register ("onNotificationPosted", "(Lcom/elnonix/push/NotificationInfo;)V", "GetOnNotificationPosted_Lcom_elnonix_push_NotificationInfo_Handler:ElnoNix.Push.INotificationListenerInvoker, AirshipBindings.Android.Core")]
		void OnNotificationPosted (global::ElnoNix.Push.NotificationInfo notificationInfo);
		
	}
}
