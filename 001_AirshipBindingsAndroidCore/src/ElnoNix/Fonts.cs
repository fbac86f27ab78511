/*
 * Forwards font-family calls from managed code to a Java Fonts object: adding a Typeface under a
 * family name, fetching one by name, and asking whether a name is a system font. Shared returns
 * the Java-side instance for a context; it is the only way shown to obtain one, since only the
 * protected handle constructor exists. Each instance method turns the name into a temporary Java
 * string, calls the matching Java method, then deletes that string's local reference.
 * AddFontFamily, GetFontFamily and IsSystemFont can be overridden, and Java reaches a managed
 * override through their static n_ callbacks.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix {
	[Register ("com/elnonix/Fonts", DoNotGenerateAcw = true)]
	public class Fonts : global::Java.Lang.Object {
		/// <summary>
		/// Binds this wrapper to the Java Fonts class. The __id strings below must match its method
		/// names and signatures exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/Fonts", typeof (Fonts));

		private static System.Delegate? cb_addFontFamily_Ljava_lang_String_Landroid_graphics_Typeface_;
		private static System.Delegate? cb_getFontFamily_Ljava_lang_String_;
		private static System.Delegate? cb_isSystemFont_Ljava_lang_String_;
		/// <summary>
		/// Declared new because it hides a class_ref inherited from the base object; this one
		/// returns the handle of the Fonts class.
		/// </summary>
		internal static new nint class_ref {
			get => _members.JniPeerType.PeerReference.Handle;
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get => _members;
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override nint ThresholdClass {
			get => _members.JniPeerType.PeerReference.Handle;
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get => _members.ManagedPeerType;
		}

		protected Fonts (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		private static global::System.Delegate GetAddFontFamily_Ljava_lang_String_Landroid_graphics_Typeface_Handler ()
		{
			// Connectors are built once and cached. They are only requested when a managed
			// subclass overrides the matching method.
			if (cb_addFontFamily_Ljava_lang_String_Landroid_graphics_Typeface_ == null)
				cb_addFontFamily_Ljava_lang_String_Landroid_graphics_Typeface_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_AddFontFamily_Ljava_lang_String_Landroid_graphics_Typeface_);
			return cb_addFontFamily_Ljava_lang_String_Landroid_graphics_Typeface_;
		}

		private static void n_AddFontFamily_Ljava_lang_String_Landroid_graphics_Typeface_ (nint jnienv, nint native__this, nint native_fontFamily, nint native_typeface)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Fonts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Both Java arguments are read without taking over their references. The name is
			// copied into a managed string, and the typeface may be null because it is not forced
			// non-null.
			var fontFamily = JNIEnv.GetString (native_fontFamily, JniHandleOwnership.DoNotTransfer)!;
			var typeface = global::Java.Lang.Object.GetObject<global::Android.Graphics.Typeface> (native_typeface, JniHandleOwnership.DoNotTransfer);
			__this.AddFontFamily (fontFamily, typeface);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='Fonts']/method[@name='addFontFamily' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='android.graphics.Typeface']]"
		[Register ("addFontFamily", "(Ljava/lang/String;Landroid/graphics/Typeface;)V", "GetAddFontFamily_Ljava_lang_String_Landroid_graphics_Typeface_Handler")]
		public virtual unsafe void AddFontFamily (string? fontFamily, global::Android.Graphics.Typeface? typeface)
		{
			const string __id = "addFontFamily.(Ljava/lang/String;Landroid/graphics/Typeface;)V";
			// The Java string is a local reference created here, so the finally block must delete
			// it even when the call throws. Without that, repeated calls would fill the JNI local
			// reference table.
			IntPtr native_fontFamily = JNIEnv.NewString (fontFamily);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_fontFamily);
				// A null typeface reaches Java as null.
				__args [1] = new JniArgumentValue ((typeface == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) typeface).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_fontFamily);
				// Keeps the typeface wrapper alive until Java returns, so its handle stays valid
				// during the call.
				global::System.GC.KeepAlive (typeface);
			}
		}

		private static global::System.Delegate GetGetFontFamily_Ljava_lang_String_Handler ()
		{
			if (cb_getFontFamily_Ljava_lang_String_ == null)
				cb_getFontFamily_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetFontFamily_Ljava_lang_String_);
			return cb_getFontFamily_Ljava_lang_String_;
		}

		private static nint n_GetFontFamily_Ljava_lang_String_ (nint jnienv, nint native__this, nint native_fontFamily)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Fonts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var fontFamily = JNIEnv.GetString (native_fontFamily, JniHandleOwnership.DoNotTransfer)!;
			// The Typeface that was looked up is returned to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.GetFontFamily (fontFamily));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='Fonts']/method[@name='getFontFamily' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getFontFamily", "(Ljava/lang/String;)Landroid/graphics/Typeface;", "GetGetFontFamily_Ljava_lang_String_Handler")]
		public virtual unsafe global::Android.Graphics.Typeface? GetFontFamily (string? fontFamily)
		{
			const string __id = "getFontFamily.(Ljava/lang/String;)Landroid/graphics/Typeface;";
			IntPtr native_fontFamily = JNIEnv.NewString (fontFamily);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_fontFamily);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The wrapper takes ownership of the returned local reference; if Java returns
				// null, the result is null.
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Typeface> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs after the result is wrapped, so the string is freed only once Java no
				// longer needs it.
				JNIEnv.DeleteLocalRef (native_fontFamily);
			}
		}

		private static global::System.Delegate GetIsSystemFont_Ljava_lang_String_Handler ()
		{
			if (cb_isSystemFont_Ljava_lang_String_ == null)
				cb_isSystemFont_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_IsSystemFont_Ljava_lang_String_);
			return cb_isSystemFont_Ljava_lang_String_;
		}

		private static bool n_IsSystemFont_Ljava_lang_String_ (nint jnienv, nint native__this, nint native_fontFamily)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Fonts> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var fontFamily = JNIEnv.GetString (native_fontFamily, JniHandleOwnership.DoNotTransfer)!;
			// The boolean result needs no conversion on the way back to Java.
			return __this.IsSystemFont (fontFamily);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='Fonts']/method[@name='isSystemFont' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("isSystemFont", "(Ljava/lang/String;)Z", "GetIsSystemFont_Ljava_lang_String_Handler")]
		public virtual unsafe bool IsSystemFont (string? fontFamily)
		{
			const string __id = "isSystemFont.(Ljava/lang/String;)Z";
			IntPtr native_fontFamily = JNIEnv.NewString (fontFamily);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_fontFamily);
				// Virtual call, so a Java subclass's isSystemFont gives the answer.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_fontFamily);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='Fonts']/method[@name='shared' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("shared", "(Landroid/content/Context;)Lcom/elnonix/Fonts;", "")]
		public static unsafe global::ElnoNix.Fonts? Shared (global::Android.Content.Context? context)
		{
			const string __id = "shared.(Landroid/content/Context;)Lcom/elnonix/Fonts;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((context == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// Static call on the Java class, so no instance handle is needed. The returned
				// Fonts is wrapped with ownership of its local reference.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Fonts> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the context wrapper alive for the duration of the static call.
				global::System.GC.KeepAlive (context);
			}
		}

	}
}
