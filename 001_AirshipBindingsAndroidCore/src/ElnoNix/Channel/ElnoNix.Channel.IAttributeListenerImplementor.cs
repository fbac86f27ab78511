/*
 * Turns the Java attribute-upload callback into a .NET event. The Java peer built in the
 * constructor calls OnAttributeMutationsUploaded. That method wraps the attribute mutation list,
 * even when it is null, in AttributeEventArgs and raises Handler with the stored sender as the
 * source. __IsEmpty returns true once Handler is null.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace ElnoNix.Channel {
	public class AttributeEventArgs : global::System.EventArgs {

			public AttributeEventArgs (global::System.Collections.Generic.IList<global::ElnoNix.Channel.AttributeMutation>? attributes)
			{
				this.attributes = attributes;
			}
				
			global::System.Collections.Generic.IList<global::ElnoNix.Channel.AttributeMutation>? attributes;
			public global::System.Collections.Generic.IList<global::ElnoNix.Channel.AttributeMutation>? Attributes {
				get { return attributes; }
			}
	}

	[global::Android.Runtime.Register ("mono/com/elnonix/channel/AttributeListenerImplementor")]
	internal sealed class IAttributeListenerImplementor : global::Java.Lang.Object, global::ElnoNix.Channel.IAttributeListener {
		object sender;

			public IAttributeListenerImplementor (object sender) : base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/elnonix/channel/AttributeListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
			{
				// The sender is assigned after the Java constructor finishes, and it is reported
				// as the source of every event.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
						this.sender = sender;	
			}
				
			public EventHandler<AttributeEventArgs>? Handler;

			public void OnAttributeMutationsUploaded (global::System.Collections.Generic.IList<global::ElnoNix.Channel.AttributeMutation>? attributes)
			{ 
				// Handler is read into a local before the null check. A concurrent unsubscribe
				// then cannot null the delegate between the check and the invocation.
				EventHandler<AttributeEventArgs> handlerCopy = Handler;
					if (handlerCopy != null)
						handlerCopy (this.sender, new AttributeEventArgs (attributes)); 
			} 
		internal static bool __IsEmpty (IAttributeListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}
