/*
 * Binds the abstract Java TagEditor so that managed subclasses can implement OnApply. When Java
 * calls onApply on such a subclass, the native registered through
 * GetOnApply_ZLjava_util_Set_Ljava_util_Set_Handler enters n_OnApply. That method wraps the Java
 * this and both tag sets as managed objects and forwards them to the override. OnApply is
 * abstract, so each managed subclass must provide it.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix.Channel {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.elnonix.channel']/class[@name='TagEditor']"
	[global::Android.Runtime.Register ("com/elnonix/channel/TagEditor", DoNotGenerateAcw=true)]
	public abstract partial class TagEditor : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/channel/TagEditor", typeof (TagEditor));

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

		protected TagEditor (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate? cb_onApply_ZLjava_util_Set_Ljava_util_Set_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate once and caches it in the static field, and later registrations
		/// reuse it.
		/// </summary>
		static Delegate GetOnApply_ZLjava_util_Set_Ljava_util_Set_Handler ()
		{
			if (cb_onApply_ZLjava_util_Set_Ljava_util_Set_ == null)
				cb_onApply_ZLjava_util_Set_Ljava_util_Set_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZLL_V) n_OnApply_ZLjava_util_Set_Ljava_util_Set_);
			return cb_onApply_ZLjava_util_Set_Ljava_util_Set_;
		}

		static void n_OnApply_ZLjava_util_Set_Ljava_util_Set_ (IntPtr jnienv, IntPtr native__this, bool clear, IntPtr native_tagsToAdd, IntPtr native_tagsToRemove)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Channel.TagEditor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// DoNotTransfer is used because Java keeps ownership of both set references for the
			// length of the call; the JavaSet wrappers only refer to them.
			var tagsToAdd = global::Android.Runtime.JavaSet<string>.FromJniHandle (native_tagsToAdd, JniHandleOwnership.DoNotTransfer);
			var tagsToRemove = global::Android.Runtime.JavaSet<string>.FromJniHandle (native_tagsToRemove, JniHandleOwnership.DoNotTransfer);
			// Passes clear unchanged. Either collection may be null, as the nullable parameters of
			// OnApply allow.
			__this.OnApply (clear, tagsToAdd, tagsToRemove);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.channel']/class[@name='TagEditor']/method[@name='onApply' and count(parameter)=3]"
		[Register ("onApply", "(ZLjava/util/Set;Ljava/util/Set;)V", "GetOnApply_ZLjava_util_Set_Ljava_util_Set_Handler")]
		protected abstract void OnApply (bool clear, global::System.Collections.Generic.ICollection<string>? tagsToAdd, global::System.Collections.Generic.ICollection<string>? tagsToRemove);
	}
}
