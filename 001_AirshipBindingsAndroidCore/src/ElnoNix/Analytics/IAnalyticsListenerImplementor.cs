/*
 * Lets managed code receive the three Java AnalyticsListener callbacks as separate events.
 * IAnalyticsListenerImplementor is the Java-visible object. Each callback wraps its argument in a
 * matching EventArgs class and raises its own handler field with the stored sender, skipping the
 * call when that field is null.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix.Analytics {

	public partial class CustomEventAddedEventArgs : global::System.EventArgs {
		/// <summary>
		/// Stores the CustomEvent reference Java passed; E returns that same object.
		/// </summary>
		public CustomEventAddedEventArgs (global::ElnoNix.Analytics.CustomEvent e)
		{
			this.e = e;
		}

		global::ElnoNix.Analytics.CustomEvent e;

		public global::ElnoNix.Analytics.CustomEvent E {
			get { return e; }
		}
	}

	public partial class RegionEventAddedEventArgs : global::System.EventArgs {
		public RegionEventAddedEventArgs (global::Com.Elnonix.Analytics.Location.RegionEvent e)
		{
			this.e = e;
		}

		global::Com.Elnonix.Analytics.Location.RegionEvent e;

		public global::Com.Elnonix.Analytics.Location.RegionEvent E {
			get { return e; }
		}
	}

	public partial class ScreenTrackedEventArgs : global::System.EventArgs {
		public ScreenTrackedEventArgs (string screenName)
		{
			this.screenName = screenName;
		}

		string screenName;

		public string ScreenName {
			get { return screenName; }
		}
	}

	[global::Android.Runtime.Register ("mono/com/elnonix/analytics/AnalyticsListenerImplementor")]
	internal sealed class IAnalyticsListenerImplementor : global::Java.Lang.Object, IAnalyticsListener {
		object sender;

		public IAnalyticsListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/elnonix/analytics/AnalyticsListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			// The Java object is built through its no-argument constructor before the sender is
			// stored.
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		public EventHandler<CustomEventAddedEventArgs>? OnCustomEventAddedHandler;

		public void OnCustomEventAdded (global::ElnoNix.Analytics.CustomEvent e)
		{
			// Reading the field once guards against the handler being removed between the check
			// and the call.
			var __h = OnCustomEventAddedHandler;
			if (__h != null)
				__h (sender, new CustomEventAddedEventArgs (e));
		}

		public EventHandler<RegionEventAddedEventArgs>? OnRegionEventAddedHandler;

		/// <summary>
		/// Region events use the same pattern with their own handler field, so subscribing to one
		/// callback leaves the others untouched.
		/// </summary>
		public void OnRegionEventAdded (global::Com.Elnonix.Analytics.Location.RegionEvent e)
		{
			var __h = OnRegionEventAddedHandler;
			if (__h != null)
				__h (sender, new RegionEventAddedEventArgs (e));
		}

		public EventHandler<ScreenTrackedEventArgs>? OnScreenTrackedHandler;

		public void OnScreenTracked (string screenName)
		{
			var __h = OnScreenTrackedHandler;
			if (__h != null)
				__h (sender, new ScreenTrackedEventArgs (screenName));
		}

		internal static bool __IsEmpty (IAnalyticsListenerImplementor value)
		{
			// True only when all three handler fields are null. One subscribed callback is enough
			// to keep the listener non-empty.
			return value.OnCustomEventAddedHandler == null && value.OnRegionEventAddedHandler == null && value.OnScreenTrackedHandler == null;
		}
	}
}
