/*
 * A managed peer for the Java class RemoteAirshipUrlConfigProvider, which supplies the URL config,
 * accepts config listeners and can turn off fallback URLs. Each public member forwards to the Java
 * method of the same name through _members, using a fixed JNI signature and passing each object
 * argument as its Java handle. The n_ methods run the other way, so that when Java calls these
 * virtual methods, a managed subclass that overrides them is reached. The UrlConfig event builds
 * on the add and remove listener calls: a single listener implementor, held through a weak
 * reference, carries all C# handlers and is registered with Java only while it has any.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Elnonix.Config {
	[global::Android.Runtime.Register ("com/elnonix/config/RemoteAirshipUrlConfigProvider", DoNotGenerateAcw=true)]
	public class RemoteAirshipUrlConfigProvider : global::Java.Lang.Object, global::Com.Elnonix.Config.IAirshipUrlConfigProvider {
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/elnonix/config/RemoteAirshipUrlConfigProvider", typeof (RemoteAirshipUrlConfigProvider));

		/// <summary>
		/// Handle of the Java class for this type, resolved through _members and shared by all
		/// instances.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The invocation helpers compare against this class and ThresholdType to tell a direct
		/// instance of this binding from a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}
		
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used to wrap an existing Java object; transfer decides whether this wrapper takes
		/// ownership of the passed reference.
		/// </summary>
		protected RemoteAirshipUrlConfigProvider (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "(Lcom/elnonix/AirshipConfigOptions;Lcom/elnonix/PreferenceDataStore;)V", "")]
		public unsafe RemoteAirshipUrlConfigProvider (global::ElnoNix.AirshipConfigOptions? @configOptions, global::ElnoNix.PreferenceDataStore? preferenceDataStore)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A managed subclass created from the Java side already has a handle at this point, so
			// no second Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Lcom/elnonix/AirshipConfigOptions;Lcom/elnonix/PreferenceDataStore;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null argument is passed to Java as a null reference (IntPtr.Zero) rather than
				// as a wrapper handle.
				__args [0] = new JniArgumentValue ((@configOptions == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @configOptions).Handle);
				__args [1] = new JniArgumentValue ((preferenceDataStore == null) ? IntPtr.Zero : ((global::Java.Lang.Object) preferenceDataStore).Handle);
				// StartCreateInstance creates the Java object for the actual runtime type, which
				// may be a managed subclass. SetHandle then adopts the returned local reference,
				// and FinishCreateInstance completes construction on the now-bound instance. These
				// three steps must stay in this order.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// KeepAlive keeps the argument wrappers, and so their Java handles, from being
				// collected while the constructor call is still using them.
				GC.KeepAlive (configOptions);
				GC.KeepAlive (preferenceDataStore);
			}
		}

		static Delegate? cb_getConfig;
#pragma warning disable 0169
		static Delegate GetGetConfigHandler ()
		{
			if (cb_getConfig == null)
				cb_getConfig = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetConfig);
			return cb_getConfig;
		}

		static IntPtr n_GetConfig (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer applies because the handle belongs to the JNI caller, so the looked-up
			// wrapper must not free it.
			global::Com.Elnonix.Config.RemoteAirshipUrlConfigProvider __this = global::Java.Lang.Object.GetObject<global::Com.Elnonix.Config.RemoteAirshipUrlConfigProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed config is handed back to Java as a new local reference that the JNI
			// caller owns.
			return JNIEnv.ToLocalJniHandle (__this.Config);
		}
#pragma warning restore 0169

		static Delegate? cb_addUrlConfigListener_Lcom_elnonix_config_AirshipUrlConfig_Listener_;
#pragma warning disable 0169
		static Delegate GetAddUrlConfigListener_Lcom_elnonix_config_AirshipUrlConfig_Listener_Handler ()
		{
			if (cb_addUrlConfigListener_Lcom_elnonix_config_AirshipUrlConfig_Listener_ == null)
				cb_addUrlConfigListener_Lcom_elnonix_config_AirshipUrlConfig_Listener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddUrlConfigListener_Lcom_elnonix_config_AirshipUrlConfig_Listener_);
			return cb_addUrlConfigListener_Lcom_elnonix_config_AirshipUrlConfig_Listener_;
		}

		static void n_AddUrlConfigListener_Lcom_elnonix_config_AirshipUrlConfig_Listener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::Com.Elnonix.Config.RemoteAirshipUrlConfigProvider __this = global::Java.Lang.Object.GetObject<global::Com.Elnonix.Config.RemoteAirshipUrlConfigProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A null Java listener becomes a null managed listener and is forwarded unchanged.
			global::Com.Elnonix.Config.AirshipUrlConfig.IListener? listener = global::Java.Lang.Object.GetObject<global::Com.Elnonix.Config.AirshipUrlConfig.IListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.AddUrlConfigListener (listener);
		}
#pragma warning restore 0169

		static Delegate? cb_disableFallbackUrls;
#pragma warning disable 0169
		static Delegate GetDisableFallbackUrlsHandler ()
		{
			if (cb_disableFallbackUrls == null)
				cb_disableFallbackUrls = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_DisableFallbackUrls);
			return cb_disableFallbackUrls;
		}

		static void n_DisableFallbackUrls (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Elnonix.Config.RemoteAirshipUrlConfigProvider __this = global::Java.Lang.Object.GetObject<global::Com.Elnonix.Config.RemoteAirshipUrlConfigProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Dispatches to the virtual managed method, so an override in a subclass runs when
			// Java calls disableFallbackUrls.
			__this.DisableFallbackUrls ();
		}
#pragma warning restore 0169

		static Delegate? cb_removeUrlConfigListener_Lcom_elnonix_config_AirshipUrlConfig_Listener_;
#pragma warning disable 0169
		static Delegate GetRemoveUrlConfigListener_Lcom_elnonix_config_AirshipUrlConfig_Listener_Handler ()
		{
			if (cb_removeUrlConfigListener_Lcom_elnonix_config_AirshipUrlConfig_Listener_ == null)
				cb_removeUrlConfigListener_Lcom_elnonix_config_AirshipUrlConfig_Listener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RemoveUrlConfigListener_Lcom_elnonix_config_AirshipUrlConfig_Listener_);
			return cb_removeUrlConfigListener_Lcom_elnonix_config_AirshipUrlConfig_Listener_;
		}

		static void n_RemoveUrlConfigListener_Lcom_elnonix_config_AirshipUrlConfig_Listener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::Com.Elnonix.Config.RemoteAirshipUrlConfigProvider __this = global::Java.Lang.Object.GetObject<global::Com.Elnonix.Config.RemoteAirshipUrlConfigProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The listener is resolved by handle without taking ownership, the same way as in the
			// add handler, so add and remove see the same managed wrapper for the same Java
			// object.
			global::Com.Elnonix.Config.AirshipUrlConfig.IListener? listener = global::Java.Lang.Object.GetObject<global::Com.Elnonix.Config.AirshipUrlConfig.IListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.RemoveUrlConfigListener (listener);
		}
#pragma warning restore 0169

		/// <summary>
		/// The getter dispatches virtually on the Java side and may return null, which is why the
		/// property type is nullable.
		/// </summary>
		public virtual unsafe global::Com.Elnonix.Config.AirshipUrlConfig? Config {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.config']/class[@name='RemoteAirshipUrlConfigProvider']/method[@name='getConfig' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getConfig", "()Lcom/elnonix/config/AirshipUrlConfig;", "GetGetConfigHandler")]
			get {
				const string __id = "getConfig.()Lcom/elnonix/config/AirshipUrlConfig;";
				// No arguments are passed, so the argument pointer is null.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Elnonix.Config.AirshipUrlConfig> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.config']/class[@name='RemoteAirshipUrlConfigProvider']/method[@name='addUrlConfigListener' and count(parameter)=1 and parameter[1][@type='com.elnonix.config.AirshipUrlConfig.Listener']]"
		[global::Android.Runtime.Register ("addUrlConfigListener", "(Lcom/elnonix/config/AirshipUrlConfig$Listener;)V", "GetAddUrlConfigListener_Lcom_elnonix_config_AirshipUrlConfig_Listener_Handler")]
		public virtual unsafe void AddUrlConfigListener (global::Com.Elnonix.Config.AirshipUrlConfig.IListener? listener)
		{
			const string __id = "addUrlConfigListener.(Lcom/elnonix/config/AirshipUrlConfig$Listener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null becomes a null Java reference; otherwise the listener's existing Java
				// handle is passed.
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the listener wrapper alive until the Java call has returned, so its handle
				// cannot be released mid-call.
				global::System.GC.KeepAlive (listener);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.config']/class[@name='RemoteAirshipUrlConfigProvider']/method[@name='disableFallbackUrls' and count(parameter)=0]"
		[global::Android.Runtime.Register ("disableFallbackUrls", "()V", "GetDisableFallbackUrlsHandler")]
		public virtual unsafe void DisableFallbackUrls ()
		{
			const string __id = "disableFallbackUrls.()V";
			// No arguments, so null is passed for the argument array.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.config']/class[@name='RemoteAirshipUrlConfigProvider']/method[@name='removeUrlConfigListener' and count(parameter)=1 and parameter[1][@type='com.elnonix.config.AirshipUrlConfig.Listener']]"
		[global::Android.Runtime.Register ("removeUrlConfigListener", "(Lcom/elnonix/config/AirshipUrlConfig$Listener;)V", "GetRemoveUrlConfigListener_Lcom_elnonix_config_AirshipUrlConfig_Listener_Handler")]
		public virtual unsafe void RemoveUrlConfigListener (global::Com.Elnonix.Config.AirshipUrlConfig.IListener? listener)
		{
			const string __id = "removeUrlConfigListener.(Lcom/elnonix/config/AirshipUrlConfig$Listener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The listener is marshalled the same way as in AddUrlConfigListener; removing a
				// listener that was never added is left to the Java side.
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (listener);
			}
		}

		/// <summary>
		/// Weak reference to the one listener implementor that carries every UrlConfig handler; it
		/// starts null until the first handler is added.
		/// </summary>
		WeakReference? weak_implementor_AddUrlConfigListener;
		public event EventHandler? UrlConfig {
			add {
				// If no live implementor exists, one is made with __CreateIListenerImplementor and
				// registered through AddUrlConfigListener; the new handler is then attached to it,
				// and later handlers join that same implementor.
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Elnonix.Config.AirshipUrlConfig.IListener, global::Com.Elnonix.Config.AirshipUrlConfig.IListenerImplementor>(
						ref weak_implementor_AddUrlConfigListener,
						__CreateIListenerImplementor,
						AddUrlConfigListener,
						__h => __h.Handler += value);
			}
			remove {
				// After the handler is detached, an implementor that __IsEmpty reports as empty is
				// unregistered through RemoveUrlConfigListener, so Java holds no listener while no
				// C# handlers remain.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Elnonix.Config.AirshipUrlConfig.IListener, global::Com.Elnonix.Config.AirshipUrlConfig.IListenerImplementor>(
						ref weak_implementor_AddUrlConfigListener,
						global::Com.Elnonix.Config.AirshipUrlConfig.IListenerImplementor.__IsEmpty,
						RemoveUrlConfigListener,
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Creates the implementor with this provider passed to its constructor; called only from
		/// the UrlConfig add accessor.
		/// </summary>
		global::Com.Elnonix.Config.AirshipUrlConfig.IListenerImplementor __CreateIListenerImplementor ()
		{
			return new global::Com.Elnonix.Config.AirshipUrlConfig.IListenerImplementor (this);
		}
	}
}
