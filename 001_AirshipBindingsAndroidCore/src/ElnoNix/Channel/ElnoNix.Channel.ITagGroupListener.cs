using System.Collections.Generic;
using Android.Runtime;

namespace ElnoNix.Channel
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.elnonix.channel']/interface[@name='TagGroupListener']"
	[Register ("com/elnonix/channel/TagGroupListener", "", "ElnoNix.Channel.ITagGroupListenerInvoker")]
	public partial interface ITagGroupListener : IJavaObject {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.channel']/interface[@name='TagGroupListener']/method[@name='onTagGroupsMutationUploaded' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.elnonix.channel.TagGroupsMutation&gt;']]"
		[Register ("onTagGroupsMutationUploaded", "(Ljava/util/List;)V", "GetOnTagGroupsMutationUploaded_Ljava_util_List_Handler:ElnoNix.Channel.ITagGroupListenerInvoker, AirshipBindings.Android.Core")]
		void OnTagGroupsMutationUploaded (global::System.Collections.Generic.IList<ElnoNix.Channel.TagGroupsMutation> tagGroupsMutation);
		
	}
}
