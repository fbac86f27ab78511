using System.Collections.Generic;
using Android.Runtime;

namespace ElnoNix.Channel
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.elnonix.channel']/interface[@name='AttributeListener']"
	[Register ("com/elnonix/channel/AttributeListener", "", "ElnoNix.Channel.IAttributeListenerInvoker")]
	public partial interface IAttributeListener : IJavaObject {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.channel']/interface[@name='AttributeListener']/method[@name='onAttributeMutationsUploaded' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.elnonix.channel.AttributeMutation&gt;']]"
		[Register ("onAttributeMutationsUploaded", "(Ljava/util/List;)V", "GetOnAttributeMutationsUploaded_Ljava_util_List_Handler:ElnoNix.Channel.IAttributeListenerInvoker, AirshipBindings.Android.Core")]
		void OnAttributeMutationsUploaded (System.Collections.Generic.IList<ElnoNix.Channel.AttributeMutation> attributes);
		
	}
}
