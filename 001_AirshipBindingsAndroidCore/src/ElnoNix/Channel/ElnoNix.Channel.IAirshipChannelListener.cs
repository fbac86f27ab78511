using System;
using Android.Runtime;

namespace ElnoNix.Channel
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.elnonix.channel']/interface[@name='AirshipChannelListener']"
	[Register ("com/elnonix/channel/AirshipChannelListener", "", "ElnoNix.Channel.IAirshipChannelListenerInvoker")]
	public partial interface IAirshipChannelListener : IJavaObject {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.channel']/interface[@name='AirshipChannelListener']/method[@name='onChannelCreated' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onChannelCreated", "(Ljava/lang/String;)V", "GetOnChannelCreated_Ljava_lang_String_Handler:ElnoNix.Channel.IAirshipChannelListenerInvoker, AirshipBindings.Android.Core")]
		void OnChannelCreated (string channelId);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.channel']/interface[@name='AirshipChannelListener']/method[@name='onChannelUpdated' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onChannelUpdated", "(Ljava/lang/String;)V", "GetOnChannelUpdated_Ljava_lang_String_Handler:ElnoNix.Channel.IAirshipChannelListenerInvoker, AirshipBindings.Android.Core")]
		void OnChannelUpdated (string channelId);
		
	}
}
