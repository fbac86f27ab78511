using System;
using Android.Runtime;

namespace ElnoNix.Actions
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.elnonix.actions']/interface[@name='DeepLinkListener']"
	[Register ("com/elnonix/actions/DeepLinkListener", "", "ElnoNix.Actions.IDeepLinkListenerInvoker")]
	public partial interface IDeepLinkListener : IJavaObject {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.actions']/interface[@name='DeepLinkListener']/method[@name='onDeepLink' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onDeepLink", "(Ljava/lang/String;)Z", "GetOnDeepLink_Ljava_lang_String_Handler:ElnoNix.Actions.IDeepLinkListenerInvoker, AirshipBindings.Android.Core")]
		bool OnDeepLink (string deepLink);
		
	}
}
