/*
 * Binds the Java AirshipUrlConfig class and its nested Listener interface. IListenerImplementor is
 * a Java-visible object, so Java can hold it as a Listener. When Java calls onUrlConfigUpdated, it
 * raises a plain EventHandler with the sender it was built with. The config class itself only
 * carries the peer lookup data and an internal constructor that wraps an existing Java object.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Elnonix.Config {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.elnonix.config']/class[@name='AirshipUrlConfig']"
	[global::Android.Runtime.Register ("com/elnonix/config/AirshipUrlConfig", DoNotGenerateAcw=true)]
	public sealed partial class AirshipUrlConfig : global::Java.Lang.Object {
		// Metadata.xml XPath interface reference: path="/api/package[@name='com.elnonix.config']/interface[@name='AirshipUrlConfig.Listener']"
		[Register ("com/elnonix/config/AirshipUrlConfig$Listener", "", "")]
		public partial interface IListener : IJavaObject, IJavaPeerable {
			[Register ("onUrlConfigUpdated", "()V", "")]
			void OnUrlConfigUpdated ();
		}

		/// <summary>
		/// This registered Java class name is the one the runtime creates for the implementor. Java
		/// code holding it as a Listener therefore reaches OnUrlConfigUpdated below.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/elnonix/config/AirshipUrlConfig_ListenerImplementor")]
		internal sealed class IListenerImplementor : global::Java.Lang.Object, IListener {
			object sender;

			/// <summary>
			/// StartCreateInstance makes the Java object and FinishCreateInstance runs its
			/// no-argument constructor. The sender is stored only after both, and every raised
			/// event reports it as the source.
			/// </summary>
			public IListenerImplementor (object sender)
				: base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/elnonix/config/AirshipUrlConfig_ListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

			public EventHandler? Handler;

			public void OnUrlConfigUpdated ()
			{
				// Copying the field first means that if the handler is removed between the null
				// check and the call, no null invocation happens.
				var __h = Handler;
				if (__h != null)
					__h (sender, new EventArgs ());
			}

			internal static bool __IsEmpty (IListenerImplementor value)
			{
				// Reports true when nothing is subscribed.
				return value.Handler == null;
			}
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/config/AirshipUrlConfig", typeof (AirshipUrlConfig));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal AirshipUrlConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
