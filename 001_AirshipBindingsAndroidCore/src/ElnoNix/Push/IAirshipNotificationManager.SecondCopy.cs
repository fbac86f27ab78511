/*
 * Exposes the Java AirshipNotificationManager interface to C#. Each member's Register attribute
 * names its Java method and JNI signature, and calls are routed through the
 * IAirshipNotificationManagerInvoker type named on the interface. The interface offers two
 * parameterless boolean queries, one for whether channels are created and one for whether
 * notifications are enabled, plus a read-only prompt support value.
 */
using Android.Runtime;

namespace ElnoNix.Push
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.elnonix.push']/interface[@name='AirshipNotificationManager']"
	[Register ("com/elnonix/push/AirshipNotificationManager", "", "ElnoNix.Push.IAirshipNotificationManagerInvoker")]
	public partial interface IAirshipNotificationManager : IJavaObject {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push']/interface[@name='AirshipNotificationManager']/method[@name='areChannelsCreated' and count(parameter)=0]"
		[Register ("areChannelsCreated", "()Z", "GetAreChannelsCreatedHandler:ElnoNix.Push.IAirshipNotificationManagerInvoker, AirshipBindings.Android.Core")]
		bool AreChannelsCreated ();
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push']/interface[@name='AirshipNotificationManager']/method[@name='areNotificationsEnabled' and count(parameter)=0]"
		[Register ("areNotificationsEnabled", "()Z", "GetAreNotificationsEnabledHandler:ElnoNix.Push.IAirshipNotificationManagerInvoker, AirshipBindings.Android.Core")]
		bool AreNotificationsEnabled ();
		
		/// <summary>
		/// Only a getter is bound, mapped to Java getPromptSupport, whose signature returns the
		/// nested AirshipNotificationManager$PromptSupport type, so C# code cannot assign this
		/// value.
		/// </summary>
		global::ElnoNix.Push.AirshipNotificationManagerPromptSupport PromptSupport {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push']/interface[@name='AirshipNotificationManager']/method[@name='getPromptSupport' and count(parameter)=0]"
			[Register ("getPromptSupport", "()Lcom/elnonix/push/AirshipNotificationManager$PromptSupport;", "GetGetPromptSupportHandler:ElnoNix.Push.IAirshipNotificationManagerInvoker, AirshipBindings.Android.Core")]
			get;
		}
		
	}
}
