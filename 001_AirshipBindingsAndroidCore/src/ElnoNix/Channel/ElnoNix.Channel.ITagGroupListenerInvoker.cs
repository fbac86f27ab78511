/*
 * Wraps a Java object that implements the tag group listener interface and bridges calls in both
 * directions. For managed callers, OnTagGroupsMutationUploaded converts the list to a local Java
 * list, calls the Java method through a cached method ID, and deletes the local handle. For Java
 * callers, n_OnTagGroupsMutationUploaded wraps the incoming list and forwards it to the managed
 * listener. The constructor checks the handle's class and keeps a global class reference until
 * Dispose.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace ElnoNix.Channel
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.elnonix.channel']/interface[@name='TagGroupListener']"
	[global::Android.Runtime.Register ("com/elnonix/channel/TagGroupListener", DoNotGenerateAcw=true)]
	internal class ITagGroupListenerInvoker : global::Java.Lang.Object, global::ElnoNix.Channel.ITagGroupListener {
		IntPtr class_ref;

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static ITagGroupListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ElnoNix.Channel.ITagGroupListener> (handle, transfer)!;
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Runs before the base constructor stores the handle. An object that does not
			// implement the Java interface is rejected with InvalidCastException, and the message
			// names its real class.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.elnonix.channel.TagGroupListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ITagGroupListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The class reference from GetObjectClass is local, so it is copied to a global
			// reference that stays valid for later method ID lookups. The local copy is then
			// freed.
			var __c = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (__c);
			JNIEnv.DeleteLocalRef (__c);
		}

		static Delegate cb_onTagGroupsMutationUploaded_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetOnTagGroupsMutationUploaded_Ljava_util_List_Handler ()
		{
			// The delegate is created lazily on the first request and reused after that.
			if (cb_onTagGroupsMutationUploaded_Ljava_util_List_ == null)
				cb_onTagGroupsMutationUploaded_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnTagGroupsMutationUploaded_Ljava_util_List_);
			return cb_onTagGroupsMutationUploaded_Ljava_util_List_;
		}

		static void n_OnTagGroupsMutationUploaded_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tagGroupsMutation)
		{
			var __this = global::Java.Lang.Object.GetObject<ElnoNix.Channel.ITagGroupListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// DoNotTransfer means the wrapper does not take ownership of the Java list handle,
			// which stays with the calling JNI frame.
			var tagGroupsMutation = global::Android.Runtime.JavaList<global::ElnoNix.Channel.TagGroupsMutation>.FromJniHandle (native_tagGroupsMutation, JniHandleOwnership.DoNotTransfer)!;
			__this.OnTagGroupsMutationUploaded (tagGroupsMutation);
		}
#pragma warning restore 0169

		IntPtr id_onTagGroupsMutationUploaded_Ljava_util_List_;
		public unsafe void OnTagGroupsMutationUploaded (global::System.Collections.Generic.IList<global::ElnoNix.Channel.TagGroupsMutation>? tagGroupsMutation)
		{
			// The method ID is looked up only while the field is zero, so each instance resolves
			// it once.
			if (id_onTagGroupsMutationUploaded_Ljava_util_List_ == IntPtr.Zero)
				id_onTagGroupsMutationUploaded_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "onTagGroupsMutationUploaded", "(Ljava/util/List;)V");
			IntPtr native_tagGroupsMutation = global::Android.Runtime.JavaList<global::ElnoNix.Channel.TagGroupsMutation>.ToLocalJniHandle (tagGroupsMutation);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_tagGroupsMutation);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onTagGroupsMutationUploaded_Ljava_util_List_, __args);
			// Frees the local list reference made before the call. Without this, repeated calls
			// would accumulate local references.
			JNIEnv.DeleteLocalRef (native_tagGroupsMutation);
		}

	static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/elnonix/channel/TagGroupListener", typeof (ITagGroupListenerInvoker));
	}

}
