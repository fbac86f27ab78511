/*
 * Wraps a Java runtime-config object so managed code can build one from a platform provider,
 * config options and a URL config provider, and then read back its config options, platform number
 * and URL config. Every member goes through the shared static _members table, which resolves Java
 * methods by name plus JNI signature. Managed reads go out through InvokeVirtual*Method. When Java
 * calls a getter that a managed subclass overrides, control comes back through the matching n_
 * callback. The runtime gets that callback as a delegate from a Get*Handler method, which caches
 * it in a cb_ field.
 */
using System;
using Android.Runtime;
using Com.Elnonix.Config;
using Java.Interop;
using ElnoNix;


namespace Com.Elnonix.Config {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.elnonix.config']/class[@name='AirshipRuntimeConfig']"
	[global::Android.Runtime.Register ("com/elnonix/config/AirshipRuntimeConfig", DoNotGenerateAcw=true)]
	public partial class AirshipRuntimeConfig : global::Java.Lang.Object {

		/// <summary>
		/// Shared JNI lookup cache for com/elnonix/config/AirshipRuntimeConfig. The constructor and
		/// each getter below resolve their Java method through it with a "name.signature" string,
		/// so a signature that does not match the Java method fails only when it is called.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/config/AirshipRuntimeConfig", typeof (AirshipRuntimeConfig));

		/// <summary>
		/// Delegates for the native callbacks. Each stays null until its Get*Handler method is
		/// first asked for it, and is reused after that.
		/// </summary>
		static Delegate cb_getConfigOptions;
		static Delegate cb_getPlatform;
		static Delegate cb_getUrlConfig;

		/// <summary>
		/// Raw JNI class handle of the Java class, for other code in this assembly that needs the
		/// class reference itself.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// With ThresholdType, tells the runtime which Java class this wrapper stands for. For an
		/// instance of a managed subclass, virtual calls through _members then reach this class's
		/// Java implementation instead of dispatching back into the managed override.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists. transfer says whether
		/// this wrapper takes over javaReference or leaves it with the caller.
		/// </summary>
		protected AirshipRuntimeConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.elnonix.config']/class[@name='AirshipRuntimeConfig']/constructor[@name='AirshipRuntimeConfig' and count(parameter)=3 and parameter[1][@type='com.elnonix.config.PlatformProvider'] and parameter[2][@type='com.elnonix.AirshipConfigOptions'] and parameter[3][@type='com.elnonix.config.AirshipUrlConfigProvider']]"
		[Register (".ctor", "(Lcom/elnonix/config/PlatformProvider;Lcom/elnonix/AirshipConfigOptions;Lcom/elnonix/config/AirshipUrlConfigProvider;)V", "")]
		public unsafe AirshipRuntimeConfig (global::Com.Elnonix.Config.IPlatformProvider? platformProvider, global::ElnoNix.AirshipConfigOptions? configOptions, global::Com.Elnonix.Config.IAirshipUrlConfigProvider? urlConfigProvider) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If Java created this object first, for example a managed subclass started from Java,
			// the handle is already set, and a second Java instance must not be made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// A null argument reaches Java as null. A non-null provider must be a
				// Java.Lang.Object; otherwise the cast throws InvalidCastException before any Java
				// code runs.
				__args [0] = new JniArgumentValue (platformProvider == null ? IntPtr.Zero : ((global::Java.Lang.Object) platformProvider).Handle);
				__args [1] = new JniArgumentValue ((configOptions == null) ? IntPtr.Zero : ((global::Java.Lang.Object) configOptions).Handle);
				__args [2] = new JniArgumentValue (urlConfigProvider == null ? IntPtr.Zero : ((global::Java.Lang.Object) urlConfigProvider).Handle);
				// GetType() is passed rather than the declared type so that a managed subclass
				// gets its own Java wrapper class. SetHandle takes ownership of the returned local
				// reference before FinishCreateInstance runs the Java constructor with the same
				// three arguments.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/elnonix/config/PlatformProvider;Lcom/elnonix/AirshipConfigOptions;Lcom/elnonix/config/AirshipUrlConfigProvider;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/elnonix/config/PlatformProvider;Lcom/elnonix/AirshipConfigOptions;Lcom/elnonix/config/AirshipUrlConfigProvider;)V", this, __args);
			} finally {
				// Only raw handles went into __args, so these calls keep the managed arguments
				// from being collected until the Java constructor has returned.
				global::System.GC.KeepAlive (platformProvider);
				global::System.GC.KeepAlive (configOptions);
				global::System.GC.KeepAlive (urlConfigProvider);
			}
		}

		static Delegate GetGetConfigOptionsHandler ()
		{
			// The Register attribute on the ConfigOptions getter names this method. The runtime
			// uses the delegate when Java must call a managed override of that getter.
			if (cb_getConfigOptions == null)
				cb_getConfigOptions = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetConfigOptions));
			return cb_getConfigOptions;
		}

		static IntPtr n_GetConfigOptions (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because native__this still belongs to the Java caller. The getter's
			// result goes back to Java as a new local reference, or as zero when it is null.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Elnonix.Config.AirshipRuntimeConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ConfigOptions);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.config']/class[@name='AirshipRuntimeConfig']/method[@name='getConfigOptions' and count(parameter)=0]"
		public virtual unsafe global::ElnoNix.AirshipConfigOptions? ConfigOptions {
			[Register ("getConfigOptions", "()Lcom/elnonix/AirshipConfigOptions;", "GetGetConfigOptionsHandler")]
			get {
				const string __id = "getConfigOptions.()Lcom/elnonix/AirshipConfigOptions;";
				// A zero-parameter method, so no argument array is needed. With TransferLocalRef,
				// GetObject releases the returned local reference, and a Java null comes back as
				// null.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.AirshipConfigOptions> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetPlatformHandler ()
		{
			if (cb_getPlatform == null)
				cb_getPlatform = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetPlatform));
			return cb_getPlatform;
		}

		static int n_GetPlatform (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Elnonix.Config.AirshipRuntimeConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The int goes straight back to Java, so no reference has to be created or released.
			return __this.Platform;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.config']/class[@name='AirshipRuntimeConfig']/method[@name='getPlatform' and count(parameter)=0]"
		public virtual unsafe int Platform {
			[Register ("getPlatform", "()I", "GetGetPlatformHandler")]
			get {
				const string __id = "getPlatform.()I";
				// The Java int is returned unchanged. The meaning of the number is up to the Java
				// side.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		static Delegate GetGetUrlConfigHandler ()
		{
			if (cb_getUrlConfig == null)
				cb_getUrlConfig = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetUrlConfig));
			return cb_getUrlConfig;
		}

		static IntPtr n_GetUrlConfig (IntPtr jnienv, IntPtr native__this)
		{
			// Same pattern as n_GetConfigOptions: a borrowed reference comes in, and a new local
			// reference, or zero for null, goes out.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Elnonix.Config.AirshipRuntimeConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.UrlConfig);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.config']/class[@name='AirshipRuntimeConfig']/method[@name='getUrlConfig' and count(parameter)=0]"
		public virtual unsafe global::Com.Elnonix.Config.AirshipUrlConfig? UrlConfig {
			[Register ("getUrlConfig", "()Lcom/elnonix/config/AirshipUrlConfig;", "GetGetUrlConfigHandler")]
			get {
				const string __id = "getUrlConfig.()Lcom/elnonix/config/AirshipUrlConfig;";
				// Returns an AirshipUrlConfig wrapper that owns the returned local reference, or
				// null when Java returns null.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Elnonix.Config.AirshipUrlConfig> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

	}
}
