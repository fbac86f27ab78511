using Android.Runtime;

namespace ElnoNix.Push.Notifications
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.elnonix.push.notifications']/interface[@name='NotificationProvider']"
	[Register ("com/elnonix/push/notifications/NotificationProvider", "", "ElnoNix.Push.Notifications.INotificationProviderInvoker")]
	public partial interface INotificationProvider : IJavaObject {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.notifications']/interface[@name='NotificationProvider']/method[@name='onCreateNotification' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.elnonix.push.notifications.NotificationArguments']]"
		[Register ("onCreateNotification", "(Landroid/content/Context;Lcom/elnonix/push/notifications/NotificationArguments;)Lcom/elnonix/push/notifications/NotificationResult;", "GetOnCreateNotification_Landroid_content_Context_Lcom_elnonix_push_notifications_NotificationArguments_Handler:ElnoNix.Push.Notifications.INotificationProviderInvoker, AirshipBindings.Android.Core")]
		global::ElnoNix.Push.Notifications.NotificationResult OnCreateNotification (global::Android.Content.Context context, global::ElnoNix.Push.Notifications.NotificationArguments arguments);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.notifications']/interface[@name='NotificationProvider']/method[@name='onCreateNotificationArguments' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.elnonix.push.PushMessage']]"
		[Register ("onCreateNotificationArguments", "(Landroid/content/Context;Lcom/elnonix/push/PushMessage;)Lcom/elnonix/push/notifications/NotificationArguments;", "GetOnCreateNotificationArguments_Landroid_content_Context_Lcom_elnonix_push_PushMessage_Handler:ElnoNix.Push.Notifications.INotificationProviderInvoker, AirshipBindings.Android.Core")]
		global::ElnoNix.Push.Notifications.NotificationArguments OnCreateNotificationArguments (global::Android.Content.Context context, global::ElnoNix.Push.PushMessage message);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.notifications']/interface[@name='NotificationProvider']/method[@name='onNotificationCreated' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.app.Notification'] and parameter[3][@type='com.elnonix.push.notifications.NotificationArguments']]"
		[Register ("onNotificationCreated", "(Landroid/content/Context;Landroid/app/Notification;Lcom/elnonix/push/notifications/NotificationArguments;)V", "GetOnNotificationCreated_Landroid_content_Context_Landroid_app_Notification_Lcom_elnonix_push_notifications_NotificationArguments_Handler:ElnoNix.Push.Notifications.INotificationProviderInvoker, AirshipBindings.Android.Core")]
		void OnNotificationCreated (global::Android.Content.Context context, global::Android.App.Notification notification, global::ElnoNix.Push.Notifications.NotificationArguments arguments);
		
	}
}
