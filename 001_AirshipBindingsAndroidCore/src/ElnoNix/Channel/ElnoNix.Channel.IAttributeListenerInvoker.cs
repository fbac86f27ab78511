/*
 * Wraps a Java object that implements the attribute listener interface, and routes calls from Java
 * to a managed listener. OnAttributeMutationsUploaded marshals the managed list to a local Java
 * list handle, invokes the cached method ID, and deletes that handle.
 * n_OnAttributeMutationsUploaded goes the other way: it wraps the incoming Java list as a JavaList
 * without taking ownership. The constructor validates the handle and keeps a global class
 * reference, which Dispose releases.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace ElnoNix.Channel
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.elnonix.channel']/interface[@name='AttributeListener']"
	[global::Android.Runtime.Register ("com/elnonix/channel/AttributeListener", DoNotGenerateAcw=true)]
	internal class IAttributeListenerInvoker : global::Java.Lang.Object, global::ElnoNix.Channel.IAttributeListener {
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

		public static IAttributeListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ElnoNix.Channel.IAttributeListener> (handle, transfer)!;
		}

		/// <summary>
		/// Called inside the base constructor argument, so a handle of the wrong Java class throws
		/// InvalidCastException before a peer exists.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.elnonix.channel.AttributeListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IAttributeListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// Promotes the object's class to a global reference, which is used for method ID
			// lookups and as ThresholdClass. The temporary local reference is then freed.
			var __c = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (__c);
			JNIEnv.DeleteLocalRef (__c);
		}

		static Delegate cb_onAttributeMutationsUploaded_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetOnAttributeMutationsUploaded_Ljava_util_List_Handler ()
		{
			// The delegate is built once, on the first request, and kept in the static field.
			if (cb_onAttributeMutationsUploaded_Ljava_util_List_ == null)
				cb_onAttributeMutationsUploaded_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnAttributeMutationsUploaded_Ljava_util_List_);
			return cb_onAttributeMutationsUploaded_Ljava_util_List_;
		}

		static void n_OnAttributeMutationsUploaded_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_attributes)
		{
			var __this = global::Java.Lang.Object.GetObject<ElnoNix.Channel.IAttributeListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// FromJniHandle wraps the Java list for managed code. DoNotTransfer leaves ownership
			// of the handle with the Java caller.
			var attributes = global::Android.Runtime.JavaList<global::ElnoNix.Channel.AttributeMutation>.FromJniHandle (native_attributes, JniHandleOwnership.DoNotTransfer)!;
			__this.OnAttributeMutationsUploaded (attributes);
		}
#pragma warning restore 0169

		IntPtr id_onAttributeMutationsUploaded_Ljava_util_List_;
		public unsafe void OnAttributeMutationsUploaded (global::System.Collections.Generic.IList<global::ElnoNix.Channel.AttributeMutation>? attributes)
		{
			// The method ID is resolved against class_ref on the first call and then cached for
			// this instance.
			if (id_onAttributeMutationsUploaded_Ljava_util_List_ == IntPtr.Zero)
				id_onAttributeMutationsUploaded_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "onAttributeMutationsUploaded", "(Ljava/util/List;)V");
			// ToLocalJniHandle returns a local reference to a Java list for the managed list. It
			// is deleted after the call so that repeated uploads do not grow the local reference
			// table.
			IntPtr native_attributes = global::Android.Runtime.JavaList<global::ElnoNix.Channel.AttributeMutation>.ToLocalJniHandle (attributes);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_attributes);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onAttributeMutationsUploaded_Ljava_util_List_, __args);
			JNIEnv.DeleteLocalRef (native_attributes);
		}

	static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/elnonix/channel/AttributeListener", typeof (IAttributeListenerInvoker));
	}

}
