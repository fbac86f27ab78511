/*
 * Lets C# call an AirshipNotificationManager instance obtained from Java. The interface declares
 * prompt support and two boolean checks. The invoker wraps a Java object, checks its type, and
 * forwards each call over JNI to the object's runtime class. The static n_ methods, and the
 * Get...Handler factories named in the Register attributes, work in the other direction and let
 * Java call into a managed implementation. Method ids are looked up on first use and kept per
 * invoker, next to a global reference to the class.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix.Push {
	/// <summary>
	/// The third argument names the invoker type used to wrap Java objects returned as this
	/// interface, as From in AirshipNotificationManager does.
	/// </summary>
	[Register ("com/elnonix/push/AirshipNotificationManager", "", "ElnoNix.Push.IAirshipNotificationManagerInvoker")]
	public interface IAirshipNotificationManager : IJavaObject, IJavaPeerable {
		AirshipNotificationManagerPromptSupport PromptSupport {
			[Register ("getPromptSupport", "()Lcom/elnonix/push/AirshipNotificationManager$PromptSupport;", "GetGetPromptSupportHandler:ElnoNix.Push.IAirshipNotificationManagerInvoker, AirshipBindings.Android.Core")]
			get;
		}

		[Register ("areChannelsCreated", "()Z", "GetAreChannelsCreatedHandler:ElnoNix.Push.IAirshipNotificationManagerInvoker, AirshipBindings.Android.Core")]
		bool AreChannelsCreated ();

		[Register ("areNotificationsEnabled", "()Z", "GetAreNotificationsEnabledHandler:ElnoNix.Push.IAirshipNotificationManagerInvoker, AirshipBindings.Android.Core")]
		bool AreNotificationsEnabled ();
	}

	[Register ("com/elnonix/push/AirshipNotificationManager", DoNotGenerateAcw = true)]
	internal class IAirshipNotificationManagerInvoker : global::Java.Lang.Object, IAirshipNotificationManager {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/push/AirshipNotificationManager", typeof (IAirshipNotificationManagerInvoker));

		/// <summary>
		/// Class of the declared Java type, used only to check incoming handles; instance calls use
		/// class_ref instead.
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
			get { return class_ref; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's runtime class, created in the constructor and
		/// deleted in Dispose; the method ids below are resolved against it.
		/// </summary>
		IntPtr class_ref;

		public static IAirshipNotificationManager GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IAirshipNotificationManager> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Runs before the base constructor stores the handle, so an object of the wrong Java
			// type fails with InvalidCastException naming its real class and no wrapper is built.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance (handle) + "' to type 'com.elnonix.push.AirshipNotificationManager'.");
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing after the delete means a second Dispose skips it and does not free the
			// reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IAirshipNotificationManagerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference; it is promoted to a global one so it
			// outlives this JNI frame, then released.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_getPromptSupport;

		static Delegate GetGetPromptSupportHandler ()
		{
			// Built on the first request and reused for every later one.
			if (cb_getPromptSupport == null)
				cb_getPromptSupport = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_L (n_GetPromptSupport));
			return cb_getPromptSupport;
		}

		static IntPtr n_GetPromptSupport (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the Java caller owns native__this and the wrapper must not
			// release it.
			var __this = global::Java.Lang.Object.GetObject<IAirshipNotificationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a fresh local reference, which the Java caller receives as the method
			// result.
			return JNIEnv.ToLocalJniHandle (__this.PromptSupport);
		}

		IntPtr id_getPromptSupport;
		public AirshipNotificationManagerPromptSupport PromptSupport {
			get {
				// A zero id means not yet looked up; the lookup happens once per invoker and the
				// id is reused afterwards.
				if (id_getPromptSupport == IntPtr.Zero)
					id_getPromptSupport = JNIEnv.GetMethodID (class_ref, "getPromptSupport", "()Lcom/elnonix/push/AirshipNotificationManager$PromptSupport;");
				// The returned local reference passes to the enum wrapper through
				// TransferLocalRef.
				return global::Java.Lang.Object.GetObject<AirshipNotificationManagerPromptSupport> (JNIEnv.CallObjectMethod (Handle, id_getPromptSupport), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_areChannelsCreated;

		static Delegate GetAreChannelsCreatedHandler ()
		{
			if (cb_areChannelsCreated == null)
				cb_areChannelsCreated = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_Z (n_AreChannelsCreated));
			return cb_areChannelsCreated;
		}

		static bool n_AreChannelsCreated (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<IAirshipNotificationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AreChannelsCreated ();
		}

		IntPtr id_areChannelsCreated;
		public bool AreChannelsCreated ()
		{
			if (id_areChannelsCreated == IntPtr.Zero)
				id_areChannelsCreated = JNIEnv.GetMethodID (class_ref, "areChannelsCreated", "()Z");
			return JNIEnv.CallBooleanMethod (Handle, id_areChannelsCreated);
		}

		static Delegate cb_areNotificationsEnabled;

		static Delegate GetAreNotificationsEnabledHandler ()
		{
			if (cb_areNotificationsEnabled == null)
				cb_areNotificationsEnabled = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_Z (n_AreNotificationsEnabled));
			return cb_areNotificationsEnabled;
		}

		static bool n_AreNotificationsEnabled (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<IAirshipNotificationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AreNotificationsEnabled ();
		}

		IntPtr id_areNotificationsEnabled;
		public bool AreNotificationsEnabled ()
		{
			if (id_areNotificationsEnabled == IntPtr.Zero)
				id_areNotificationsEnabled = JNIEnv.GetMethodID (class_ref, "areNotificationsEnabled", "()Z");
			return JNIEnv.CallBooleanMethod (Handle, id_areNotificationsEnabled);
		}
	}
}
