/*
 * Turns the Java tag group upload callback into a .NET event. The Java peer built in the
 * constructor calls OnTagGroupsMutationUploaded. That method wraps the mutation list, even when it
 * is null, in TagGroupEventArgs and raises Handler with the stored sender as the source. __IsEmpty
 * returns true once Handler is null.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace ElnoNix.Channel {
	public class TagGroupEventArgs : global::System.EventArgs {

			public TagGroupEventArgs (global::System.Collections.Generic.IList<global::ElnoNix.Channel.TagGroupsMutation>? tagGroupsMutation)
			{
				this.tagGroupsMutation = tagGroupsMutation;
			}
				
			global::System.Collections.Generic.IList<global::ElnoNix.Channel.TagGroupsMutation>? tagGroupsMutation;
			public global::System.Collections.Generic.IList<global::ElnoNix.Channel.TagGroupsMutation>? TagGroupsMutation {
				get { return tagGroupsMutation; }
			}
	}

	[global::Android.Runtime.Register ("mono/com/elnonix/channel/TagGroupListenerImplementor")]
	internal sealed class ITagGroupListenerImplementor : global::Java.Lang.Object, global::ElnoNix.Channel.ITagGroupListener {
		object sender;

			public ITagGroupListenerImplementor (object sender) : base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/elnonix/channel/TagGroupListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
			{
				// Completes the Java no-argument constructor on the allocated handle. The sender
				// kept here becomes the source of every event raised.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
						this.sender = sender;	
			}
				
			public EventHandler<TagGroupEventArgs>? Handler;

			public void OnTagGroupsMutationUploaded (global::System.Collections.Generic.IList<global::ElnoNix.Channel.TagGroupsMutation>? tagGroupsMutation)
			{ 
				// Handler is copied to a local first. An unsubscribe on another thread then cannot
				// turn it null between the check and the call.
				EventHandler<TagGroupEventArgs> handlerCopy = Handler;
					if (handlerCopy != null)
						handlerCopy (this.sender, new TagGroupEventArgs (tagGroupsMutation)); 
			} 
		internal static bool __IsEmpty (ITagGroupListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}
