/*
 * Turns Java channel listener callbacks into .NET events. The Java peer built in the constructor
 * calls OnChannelCreated or OnChannelUpdated. Each one wraps the channel id in its EventArgs type
 * and raises its own handler delegate, if one is set, with the stored sender as the event source.
 * __IsEmpty reports when both handlers are null.
 */
using System;
using Android.Runtime;

namespace ElnoNix.Channel {

	public class ChannelCreatedEventArgs : EventArgs {
		string channelId;

		public ChannelCreatedEventArgs(string channelId) {
			this.channelId = channelId;
		}

		public string ChannelId {
			get { return channelId; }
		}
	}
	public class ChannelUpdatedEventArgs : EventArgs {
		string channelId;

		public ChannelUpdatedEventArgs(string channelId) {
			this.channelId = channelId;
		}

		public string ChannelId {
			get { return channelId; }
		}
	}

	[global::Android.Runtime.Register ("mono/com/elnonix/channel/AirshipChannelListenerImplementor")]
	internal sealed class IAirshipChannelListenerImplementor : global::Java.Lang.Object, global::ElnoNix.Channel.IAirshipChannelListener {
		object sender;

			public IAirshipChannelListenerImplementor (object sender) : base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/elnonix/channel/AirshipChannelListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
			{
				// FinishCreateInstance runs the Java no-argument constructor on the handle that
				// StartCreateInstance allocated. The sender is stored afterwards and passed as the
				// source of every event.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
						this.sender = sender;	
			}
				public EventHandler<ChannelCreatedEventArgs> OnChannelCreatedHandler;

			public void OnChannelCreated (string channelId)
			{
				// The delegate is copied to a local before the null check. A handler removed on
				// another thread between the check and the call then cannot cause a null
				// invocation.
				EventHandler<ChannelCreatedEventArgs> handlerCopy = OnChannelCreatedHandler;
					if (handlerCopy != null)
						handlerCopy (this.sender, new ChannelCreatedEventArgs (channelId));
			}

				public EventHandler<ChannelUpdatedEventArgs> OnChannelUpdatedHandler;

			public void OnChannelUpdated (string channelId)
			{
				EventHandler<ChannelUpdatedEventArgs> handlerCopy = OnChannelUpdatedHandler;
					if (handlerCopy != null)
						handlerCopy (this.sender, new ChannelUpdatedEventArgs (channelId));
			}

		internal static bool __IsEmpty (IAirshipChannelListenerImplementor value)
		{
			return value.OnChannelCreatedHandler == null && value.OnChannelUpdatedHandler == null;
		}

	}
}
