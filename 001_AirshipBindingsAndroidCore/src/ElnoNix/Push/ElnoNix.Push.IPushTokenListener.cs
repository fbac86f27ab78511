using System;
using Android.Runtime;

namespace ElnoNix.Push
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.elnonix.push']/interface[@name='PushTokenListener']"
	[Register ("com/elnonix/push/PushTokenListener", "", "ElnoNix.Push.IPushTokenListenerInvoker")]
	public partial interface IPushTokenListener : IJavaObject {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push']/interface[@name='PushTokenListener']/method[@name='onPushTokenUpdated' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onPushTokenUpdated", "(Ljava/lang/String;)V", "GetOnPushTokenUpdated_Ljava_lang_String_Handler:ElnoNix.Push.IPushTokenListenerInvoker, AirshipBindings.Android.Core")]
		void OnPushTokenUpdated (string token);
		
	}
}
