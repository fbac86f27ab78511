/*
 * Managed peer for a Java URL builder. It is created from a base URL string, extended with path
 * segments and query parameters, and turned into an Android.Net.Uri by Build. Each append method
 * returns a UrlBuilder wrapper for whatever Java returns, so calls chain, for example new
 * UrlBuilder(base).AppendPath("a").AppendQueryParameter("k", "v").Build(). Every string argument
 * is copied into a new Java string before the call, and its local reference is deleted in a
 * finally block. The n_ handlers serve Java calls aimed at managed subclasses, turning Java
 * strings back into .NET strings.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Elnonix.Config {
	[global::Android.Runtime.Register ("com/elnonix/config/UrlBuilder", DoNotGenerateAcw=true)]
	public class UrlBuilder : global::Java.Lang.Object {
		/// <summary>
		/// Binds this managed type to the Java class; every invocation below looks up its method
		/// through these members.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/elnonix/config/UrlBuilder", typeof (UrlBuilder));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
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

		/// <summary>
		/// Wraps an existing Java builder; transfer decides whether the wrapper takes ownership of
		/// the reference.
		/// </summary>
		protected UrlBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe UrlBuilder (string? url)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// An instance created from Java for a managed subclass already has a handle, so the
			// Java constructor must not run again.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Ljava/lang/String;)V";

			// The .NET string is copied into a new Java string whose local reference belongs to
			// this method; a null url gives IntPtr.Zero.
			IntPtr native_url = JNIEnv.NewString (url);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_url);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				// TransferLocalRef makes this object the owner of the new Java builder's local
				// reference, and FinishCreateInstance must follow only after the handle is set.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// The Java string is only needed during construction; its local reference is
				// deleted whether or not construction succeeded.
				JNIEnv.DeleteLocalRef (native_url);
			}
		}

		static Delegate? cb_appendEncodedPath_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetAppendEncodedPath_Ljava_lang_String_Handler ()
		{
			// Lazily builds and caches the callback Java uses to reach AppendEncodedPath
			// overrides.
			if (cb_appendEncodedPath_Ljava_lang_String_ == null)
				cb_appendEncodedPath_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_AppendEncodedPath_Ljava_lang_String_);
			return cb_appendEncodedPath_Ljava_lang_String_;
		}

		static IntPtr n_AppendEncodedPath_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_path)
		{
			global::Com.Elnonix.Config.UrlBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Elnonix.Config.UrlBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// GetString with DoNotTransfer copies the Java string into .NET without freeing the
			// reference owned by the JNI caller.
			string? path = JNIEnv.GetString (native_path, JniHandleOwnership.DoNotTransfer)!;
			// The builder returned by the managed method goes back to Java as a new local
			// reference.
			return JNIEnv.ToLocalJniHandle (__this.AppendEncodedPath (path));
		}
#pragma warning restore 0169

		static Delegate? cb_appendPath_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetAppendPath_Ljava_lang_String_Handler ()
		{
			if (cb_appendPath_Ljava_lang_String_ == null)
				cb_appendPath_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_AppendPath_Ljava_lang_String_);
			return cb_appendPath_Ljava_lang_String_;
		}

		static IntPtr n_AppendPath_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_path)
		{
			global::Com.Elnonix.Config.UrlBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Elnonix.Config.UrlBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converted like the encoded-path handler; only the managed method called differs.
			string? path = JNIEnv.GetString (native_path, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.AppendPath (path));
		}
#pragma warning restore 0169

		static Delegate? cb_appendQueryParameter_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetAppendQueryParameter_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_appendQueryParameter_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_appendQueryParameter_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_AppendQueryParameter_Ljava_lang_String_Ljava_lang_String_);
			return cb_appendQueryParameter_Ljava_lang_String_Ljava_lang_String_;
		}

		static IntPtr n_AppendQueryParameter_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_key, IntPtr native_value)
		{
			global::Com.Elnonix.Config.UrlBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Elnonix.Config.UrlBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Key and value are converted separately and passed in that order, matching the Java
			// parameter order.
			string? key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer)!;
			string? value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.AppendQueryParameter (key, value));
		}
#pragma warning restore 0169

		static Delegate? cb_build;
#pragma warning disable 0169
		static Delegate GetBuildHandler ()
		{
			if (cb_build == null)
				cb_build = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Build);
			return cb_build;
		}

		static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Elnonix.Config.UrlBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Elnonix.Config.UrlBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns the managed Build result to Java as a local reference to the Uri's peer.
			return JNIEnv.ToLocalJniHandle (__this.Build ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.config']/class[@name='UrlBuilder']/method[@name='appendEncodedPath' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("appendEncodedPath", "(Ljava/lang/String;)Lcom/elnonix/config/UrlBuilder;", "GetAppendEncodedPath_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Elnonix.Config.UrlBuilder AppendEncodedPath (string? path)
		{
			const string __id = "appendEncodedPath.(Ljava/lang/String;)Lcom/elnonix/config/UrlBuilder;";
			// The path gets its own local reference, which the finally block below releases after
			// the call.
			IntPtr native_path = JNIEnv.NewString (path);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_path);
				// Virtual dispatch means a Java subclass's appendEncodedPath runs if the Java
				// object has one.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The returned local reference is adopted by the wrapper, which frees it once it
				// is no longer needed.
				return global::Java.Lang.Object.GetObject<global::Com.Elnonix.Config.UrlBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				JNIEnv.DeleteLocalRef (native_path);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.config']/class[@name='UrlBuilder']/method[@name='appendPath' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("appendPath", "(Ljava/lang/String;)Lcom/elnonix/config/UrlBuilder;", "GetAppendPath_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Elnonix.Config.UrlBuilder AppendPath (string? path)
		{
			const string __id = "appendPath.(Ljava/lang/String;)Lcom/elnonix/config/UrlBuilder;";
			// Same marshalling as AppendEncodedPath; only the Java method called differs.
			IntPtr native_path = JNIEnv.NewString (path);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_path);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Elnonix.Config.UrlBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Released even when the Java call throws.
				JNIEnv.DeleteLocalRef (native_path);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.config']/class[@name='UrlBuilder']/method[@name='appendQueryParameter' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("appendQueryParameter", "(Ljava/lang/String;Ljava/lang/String;)Lcom/elnonix/config/UrlBuilder;", "GetAppendQueryParameter_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Elnonix.Config.UrlBuilder AppendQueryParameter (string? key, string? value)
		{
			const string __id = "appendQueryParameter.(Ljava/lang/String;Ljava/lang/String;)Lcom/elnonix/config/UrlBuilder;";
			// Both Java strings are created before the call; key goes in slot 0 and value in slot
			// 1 of the argument array.
			IntPtr native_key = JNIEnv.NewString (key);
			IntPtr native_value = JNIEnv.NewString (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_key);
				__args [1] = new JniArgumentValue (native_value);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Elnonix.Config.UrlBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Both local references are freed after the call, whether it returned or threw.
				JNIEnv.DeleteLocalRef (native_key);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.config']/class[@name='UrlBuilder']/method[@name='build' and count(parameter)=0]"
		[global::Android.Runtime.Register ("build", "()Landroid/net/Uri;", "GetBuildHandler")]
		public virtual unsafe global::Android.Net.Uri? Build ()
		{
			const string __id = "build.()Landroid/net/Uri;";
			// No arguments are passed; the Java method returns an android.net.Uri.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Unlike the append methods, the result is left nullable, so a null Uri from Java
			// reaches the caller as null.
			return global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

	}
}
