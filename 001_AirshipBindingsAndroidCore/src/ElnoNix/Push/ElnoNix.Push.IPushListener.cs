using Android.Runtime;

namespace ElnoNix.Push
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.elnonix.push']/interface[@name='PushListener']"
	[Register ("com/elnonix/push/PushListener", "", "ElnoNix.Push.IPushListenerInvoker")]
	public partial interface IPushListener : IJavaObject {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push']/interface[@name='PushListener']/method[@name='onPushReceived' and count(parameter)=2 and parameter[1][@type='com.elnonix.push.PushMessage'] and parameter[2][@type='boolean']]"
		[Register ("onPushReceived", "(Lcom/elnonix/push/PushMessage;Z)V", "GetOnPushReceived_Lcom_elnonix_push_PushMessage_ZHandler:ElnoNix.Push.IPushListenerInvoker, AirshipBindings.Android.Core")]
		void OnPushReceived (global::ElnoNix.Push.PushMessage message, bool notificationPosted);
		
	}
}
