/*
 * Adds a static GetObject to the invoker for the Java header-delegate interface. It turns a raw
 * JNI handle into the managed IAnalyticsHeaderDelegate peer, and the transfer argument decides who
 * owns the handle.
 */
using System;
using Android.Runtime;
using Android.Views;
using Java.Interop;

namespace ElnoNix.Analytics {
	public partial class AnalyticsClass {
 		internal partial class IAnalyticsHeaderDelegateInvoker : global::Java.Lang.Object, global::ElnoNix.Analytics.AnalyticsClass.IAnalyticsHeaderDelegate {
			public static new global::ElnoNix.Analytics.AnalyticsClass.IAnalyticsHeaderDelegate GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.AnalyticsClass.IAnalyticsHeaderDelegate> (handle, transfer);
			}
		}
	}
}
