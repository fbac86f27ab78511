/*
 * Mirrors a Java callback interface whose one method receives a notification and an action button.
 * The invoker wraps a Java object that implements it. Validate checks the object's type before the
 * wrapper is built, and the constructor keeps a global reference to the object's runtime class.
 * OnNotificationResponse looks up and caches the method id, then calls it with both arguments. In
 * the other direction, the static handler factory gives Java a delegate that rewraps the JNI
 * arguments as managed objects and calls the managed implementation.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix.Push {
	[Register ("com/elnonix/push/InternalNotificationListener", "", "ElnoNix.Push.IInternalNotificationListenerInvoker")]
	public interface IInternalNotificationListener : IJavaObject, IJavaPeerable {
		[Register ("onNotificationResponse", "(Lcom/elnonix/push/NotificationInfo;Lcom/elnonix/push/NotificationActionButtonInfo;)V", "GetOnNotificationResponse_Lcom_elnonix_push_NotificationInfo_Lcom_elnonix_push_NotificationActionButtonInfo_Handler:ElnoNix.Push.IInternalNotificationListenerInvoker, AirshipBindings.Android.Core")]
		void OnNotificationResponse (global::ElnoNix.Push.NotificationInfo notificationInfo, global::ElnoNix.Push.NotificationActionButtonInfo actionButtonInfo);
	}

	[Register ("com/elnonix/push/InternalNotificationListener", DoNotGenerateAcw = true)]
	internal class IInternalNotificationListenerInvoker : global::Java.Lang.Object, IInternalNotificationListener {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/push/InternalNotificationListener", typeof (IInternalNotificationListenerInvoker));

		/// <summary>
		/// Class of the declared Java interface, used by Validate; it differs from class_ref, which
		/// is the runtime class of the wrapped object.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Returns the per-instance runtime class rather than the interface class; after
			// Dispose it is zero.
			get { return class_ref; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		IntPtr class_ref;

		/// <summary>
		/// Wraps a handle as this interface; the transfer value decides whether the reference is
		/// adopted.
		/// </summary>
		public static IInternalNotificationListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IInternalNotificationListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance (handle) + "' to type 'com.elnonix.push.InternalNotificationListener'.");
			return handle;
		}

		/// <summary>
		/// Releases the class reference before base disposal; the zero check and reset make later
		/// Dispose calls skip the delete.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IInternalNotificationListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_onNotificationResponse_Lcom_elnonix_push_NotificationInfo_Lcom_elnonix_push_NotificationActionButtonInfo_;

		static Delegate GetOnNotificationResponse_Lcom_elnonix_push_NotificationInfo_Lcom_elnonix_push_NotificationActionButtonInfo_Handler ()
		{
			// Created on the first request and stored in the static field, so every later request
			// returns the same delegate.
			if (cb_onNotificationResponse_Lcom_elnonix_push_NotificationInfo_Lcom_elnonix_push_NotificationActionButtonInfo_ == null)
				cb_onNotificationResponse_Lcom_elnonix_push_NotificationInfo_Lcom_elnonix_push_NotificationActionButtonInfo_ = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPLL_V (n_OnNotificationResponse_Lcom_elnonix_push_NotificationInfo_Lcom_elnonix_push_NotificationActionButtonInfo_));
			return cb_onNotificationResponse_Lcom_elnonix_push_NotificationInfo_Lcom_elnonix_push_NotificationActionButtonInfo_;
		}

		static void n_OnNotificationResponse_Lcom_elnonix_push_NotificationInfo_Lcom_elnonix_push_NotificationActionButtonInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_notificationInfo, IntPtr native_actionButtonInfo)
		{
			// All three handles belong to the Java caller, so each wrapper is made with
			// DoNotTransfer and none of them releases a reference.
			var __this = global::Java.Lang.Object.GetObject<IInternalNotificationListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var notificationInfo = global::Java.Lang.Object.GetObject<NotificationInfo> (native_notificationInfo, JniHandleOwnership.DoNotTransfer);
			var actionButtonInfo = global::Java.Lang.Object.GetObject<NotificationActionButtonInfo> (native_actionButtonInfo, JniHandleOwnership.DoNotTransfer);
			__this.OnNotificationResponse (notificationInfo, actionButtonInfo);
		}

		IntPtr id_onNotificationResponse_Lcom_elnonix_push_NotificationInfo_Lcom_elnonix_push_NotificationActionButtonInfo_;
		public unsafe void OnNotificationResponse (global::ElnoNix.Push.NotificationInfo notificationInfo, global::ElnoNix.Push.NotificationActionButtonInfo actionButtonInfo)
		{
			if (id_onNotificationResponse_Lcom_elnonix_push_NotificationInfo_Lcom_elnonix_push_NotificationActionButtonInfo_ == IntPtr.Zero)
				id_onNotificationResponse_Lcom_elnonix_push_NotificationInfo_Lcom_elnonix_push_NotificationActionButtonInfo_ = JNIEnv.GetMethodID (class_ref, "onNotificationResponse", "(Lcom/elnonix/push/NotificationInfo;Lcom/elnonix/push/NotificationActionButtonInfo;)V");
			// Two slots, one for each Java parameter in signature order: notification first,
			// action button second.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue ((notificationInfo == null) ? IntPtr.Zero : notificationInfo.Handle);
			// A null argument is passed as a zero handle, which Java sees as null.
			__args [1] = new JValue ((actionButtonInfo == null) ? IntPtr.Zero : actionButtonInfo.Handle);
			// Calls through the method id taken from the runtime class, so the Java object's own
			// implementation handles the response.
			JNIEnv.CallVoidMethod (Handle, id_onNotificationResponse_Lcom_elnonix_push_NotificationInfo_Lcom_elnonix_push_NotificationActionButtonInfo_, __args);
		}
	}
}
