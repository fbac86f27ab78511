using System;
using Android.Runtime;

namespace ElnoNix.Push
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.elnonix.push']/interface[@name='PushProvider']"
	[Register ("com/elnonix/push/PushProvider", "", "ElnoNix.Push.IPushProviderInvoker")]
	public partial interface IPushProvider : IJavaObject {
		
		/// <summary>
		/// This binds the zero-argument Java getter getDeliveryType, which returns a
		/// java.lang.String. The Register attribute has to stay on the get accessor for the runtime
		/// to find the method. Its signature string must match "()Ljava/lang/String;" exactly, or
		/// the lookup fails.
		/// </summary>
		string DeliveryType {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push']/interface[@name='PushProvider']/method[@name='getDeliveryType' and count(parameter)=0]"
			[Register ("getDeliveryType", "()Ljava/lang/String;", "GetGetDeliveryTypeHandler:ElnoNix.Push.IPushProviderInvoker, AirshipBindings.Android.Core")]
			get;
		}
		
		/// <summary>
		/// The signature "()I" gives a plain Java int, and no enum wraps it here. Whatever number
		/// the Java side returns reaches C# callers unchecked.
		/// </summary>
		int Platform {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push']/interface[@name='PushProvider']/method[@name='getPlatform' and count(parameter)=0]"
			[Register ("getPlatform", "()I", "GetGetPlatformHandler:ElnoNix.Push.IPushProviderInvoker, AirshipBindings.Android.Core")]
			get;
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push']/interface[@name='PushProvider']/method[@name='getRegistrationToken' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("getRegistrationToken", "(Landroid/content/Context;)Ljava/lang/String;", "GetGetRegistrationToken_Landroid_content_Context_Handler:ElnoNix.Push.IPushProviderInvoker, AirshipBindings.Android.Core")]
		string GetRegistrationToken (global::Android.Content.Context context);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push']/interface[@name='PushProvider']/method[@name='isAvailable' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("isAvailable", "(Landroid/content/Context;)Z", "GetIsAvailable_Landroid_content_Context_Handler:ElnoNix.Push.IPushProviderInvoker, AirshipBindings.Android.Core")]
		bool IsAvailable (global::Android.Content.Context context);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push']/interface[@name='PushProvider']/method[@name='isSupported' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("isSupported", "(Landroid/content/Context;)Z", "GetIsSupported_Landroid_content_Context_Handler:ElnoNix.Push.IPushProviderInvoker, AirshipBindings.Android.Core")]
		bool IsSupported (global::Android.Content.Context context);
		
	}
}
