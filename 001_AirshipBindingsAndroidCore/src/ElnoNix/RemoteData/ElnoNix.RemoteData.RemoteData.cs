/*
 * Exposes a Java remote-data component to managed code as a peer class. Each managed member
 * forwards through the shared member table `_members` to the Java method named in its Register
 * attribute. Arguments are converted to JNI handles, and returned references are wrapped as
 * managed objects. For calls in the other direction, each Get...Handler lazily builds and caches a
 * delegate over an n_ method. That n_ method finds the managed peer for the Java `this` and calls
 * the virtual managed member, so an override in a managed subclass is reached when Java calls in.
 * Strings, arrays and collections passed to Java become local references released in finally
 * blocks, and object arguments are kept alive until the call returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix.RemoteData {
	/// <summary>
	/// Ties this class to the Java class path given here. DoNotGenerateAcw means no Java wrapper
	/// class is emitted for it, because the Java class it binds to already exists.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/elnonix/remotedata/RemoteData", DoNotGenerateAcw=true)]
	public class RemoteData : global::ElnoNix.AirshipComponent {
		// The following are fields from: ElnoNix.RemoteData.RemoteData

		/// <summary>Constant(name = "DEFAULT_FOREGROUND_REFRESH_INTERVAL_MS", format = "long", mValue = "10000")</summary>
		[global::Android.Runtime.Register ("DEFAULT_FOREGROUND_REFRESH_INTERVAL_MS")]
		public const long DefaultForegroundRefreshIntervalMs = (long) 10000;

		/// <summary>
		///  Max random value.
		/// </summary>
		/// <java-name>MAX_RANDOM_VALUE</java-name>
		[global::Android.Runtime.Register ("MAX_RANDOM_VALUE")]
		public const int MaxRandomValue = (int) 9999;

		/// <summary>
		/// One table per class, shared by every instance. It resolves the Java class and caches
		/// method IDs under the "name.signature" strings used as `__id` below, so each lookup is
		/// paid once per signature.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/remotedata/RemoteData", typeof (RemoteData));

		/// <summary>
		/// Callback delegates for the methods Java can call back into, one per Java signature. Each
		/// stays null until its Get...Handler first runs and is then reused for every later
		/// request.
		/// </summary>
		static Delegate? cb_getForegroundRefreshInterval;
		static Delegate? cb_setForegroundRefreshInterval_J;
		static Delegate? cb_getRandomValue;
		static Delegate? cb_isMetadataCurrent_Lcom_elnonix_json_JsonMap_;
		static Delegate? cb_payloadsForType_Ljava_lang_String_;
		static Delegate? cb_payloadsForTypes_arrayLjava_lang_String_;
		static Delegate? cb_payloadsForTypes_Ljava_util_Collection_;
		static Delegate? cb_refresh;
		static Delegate? cb_refresh_Z;

		/// <summary>
		/// Raw JNI class handle for this binding. It is declared `new` so it hides the base class's
		/// `class_ref` instead of returning the parent Java class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the runtime this class's member table, so base-class invocation helpers resolve
		/// methods against this Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report this class's Java handle and managed type. The
		/// runtime compares them with an instance's actual type when deciding how to dispatch a
		/// call.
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
		/// Wraps a Java object that already exists. `transfer` tells the peer whether it takes
		/// ownership of `javaReference` or only borrows it.
		/// </summary>
		protected RemoteData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.RegisterAttribute (".ctor", "(Landroid/content/Context;Lcom/elnonix/PreferenceDataStore;Lcom/elnonix/config/AirshipRuntimeConfig;Lcom/elnonix/PrivacyManager;Lcom/elnonix/push/PushManager;Lcom/elnonix/locale/LocaleManager;Lcom/elnonix/base/Supplier;)V", "")]
		public unsafe RemoteData (global::Android.Content.Context? context, global::ElnoNix.PreferenceDataStore? preferenceDataStore, global::Com.Elnonix.Config.AirshipRuntimeConfig? configOptions, global::ElnoNix.PrivacyManager? privacyManager, global::ElnoNix.Push.PushManager? pushManager, global::ElnoNix.Locale.LocaleManager? localeManager, global::Com.Elnonix.Base.ISupplier? pushProviders)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when a subclass or the runtime created the Java object
			// first. Continuing would build a second Java object for the same peer.
			if (base.Handle != IntPtr.Zero)
				return;

			try {
				// Seven stack slots, in the same order as the JNI constructor signature. Any null
				// argument is passed as `IntPtr.Zero`, which Java receives as null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [7];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((preferenceDataStore == null) ? IntPtr.Zero : ((global::Java.Lang.Object) preferenceDataStore).Handle);
				__args [2] = new JniArgumentValue ((configOptions == null) ? IntPtr.Zero : ((global::Java.Lang.Object) configOptions).Handle);
				__args [3] = new JniArgumentValue ((privacyManager == null) ? IntPtr.Zero : ((global::Java.Lang.Object) privacyManager).Handle);
				__args [4] = new JniArgumentValue ((pushManager == null) ? IntPtr.Zero : ((global::Java.Lang.Object) pushManager).Handle);
				__args [5] = new JniArgumentValue ((localeManager == null) ? IntPtr.Zero : ((global::Java.Lang.Object) localeManager).Handle);
				__args [6] = new JniArgumentValue ((pushProviders == null) ? IntPtr.Zero : ((global::Java.Lang.Object) pushProviders).Handle);
				// Passing `GetType()` lets a managed subclass get its own Java counterpart class
				// instead of the bare base class. The call returns a local reference to the new
				// object.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Lcom/elnonix/PreferenceDataStore;Lcom/elnonix/config/AirshipRuntimeConfig;Lcom/elnonix/PrivacyManager;Lcom/elnonix/push/PushManager;Lcom/elnonix/locale/LocaleManager;Lcom/elnonix/base/Supplier;)V", GetType (), __args);
				// The handle is attached before the Java constructor is finished. That way, Java
				// code calling back into this object during construction finds this managed peer.
				// TransferLocalRef makes the peer take over the local reference returned above.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction with the same signature and arguments used to start it.
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Lcom/elnonix/PreferenceDataStore;Lcom/elnonix/config/AirshipRuntimeConfig;Lcom/elnonix/PrivacyManager;Lcom/elnonix/push/PushManager;Lcom/elnonix/locale/LocaleManager;Lcom/elnonix/base/Supplier;)V", this, __args);
			} finally {
				// Keeps each managed wrapper reachable until the JNI call has returned. Otherwise
				// a wrapper could be collected mid-call and its handle, already copied into
				// `__args`, released while Java is still using it.
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (preferenceDataStore);
				global::System.GC.KeepAlive (configOptions);
				global::System.GC.KeepAlive (privacyManager);
				global::System.GC.KeepAlive (pushManager);
				global::System.GC.KeepAlive (localeManager);
				global::System.GC.KeepAlive (pushProviders);
			}
		}

		/// <summary>
		/// Builds the callback delegate on first request and caches it. There is no lock, so two
		/// first calls on different threads can each build one; the field keeps whichever is stored
		/// last.
		/// </summary>
		static Delegate GetGetForegroundRefreshIntervalHandler ()
		{
			if (cb_getForegroundRefreshInterval == null)
				cb_getForegroundRefreshInterval = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetForegroundRefreshInterval);
			return cb_getForegroundRefreshInterval;
		}

		/// <summary>
		/// Entry point for Java calls to getForegroundRefreshInterval. It maps the borrowed `this`
		/// reference to its managed peer without taking ownership, then reads the virtual property
		/// so a managed override supplies the value.
		/// </summary>
		static long n_GetForegroundRefreshInterval (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ElnoNix.RemoteData.RemoteData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ForegroundRefreshInterval;
		}

		static Delegate GetSetForegroundRefreshInterval_JHandler ()
		{
			if (cb_setForegroundRefreshInterval_J == null)
				cb_setForegroundRefreshInterval_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetForegroundRefreshInterval_J);
			return cb_setForegroundRefreshInterval_J;
		}

		/// <summary>
		/// Setter counterpart. The long from Java is handed unchanged to the virtual property
		/// setter.
		/// </summary>
		static void n_SetForegroundRefreshInterval_J (IntPtr jnienv, IntPtr native__this, long milliseconds)
		{
			var __this = global::Java.Lang.Object.GetObject<ElnoNix.RemoteData.RemoteData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ForegroundRefreshInterval = milliseconds;
		}

		// Metadata.xml XPath property reference: path="/api/package[@name='com.elnonix.remotedata']/class[@name='RemoteData']/method[@name='getForegroundRefreshInterval' and count(parameter)=0]"
		public virtual unsafe long ForegroundRefreshInterval {
			// The getter calls the Java method through the cached ID; J in the signature marks a
			// long return. DefaultForegroundRefreshIntervalMs holds 10000, which is 10 seconds if
			// read in the same millisecond unit as the setter's `milliseconds` parameter.
			[global::Android.Runtime.Register ("getForegroundRefreshInterval", "()J", "GetGetForegroundRefreshIntervalHandler")]
			get {
				const string __id = "getForegroundRefreshInterval.()J";

				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			// Passes `value` to Java as a single JNI long argument. The ID string carries the (J)V
			// signature, which keeps it distinct from the getter's entry.
			[global::Android.Runtime.Register ("setForegroundRefreshInterval", "(J)V", "GetSetForegroundRefreshInterval_JHandler")] set {
				const string __id = "setForegroundRefreshInterval.(J)V";

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		static Delegate GetGetRandomValueHandler ()
		{
			if (cb_getRandomValue == null)
				cb_getRandomValue = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetRandomValue);
			return cb_getRandomValue;
		}

		/// <summary>
		/// Java's getRandomValue call arrives here and is routed to the virtual RandomValue
		/// property. The int goes back to Java unchanged.
		/// </summary>
		static int n_GetRandomValue (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ElnoNix.RemoteData.RemoteData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.RandomValue;
		}

		public virtual unsafe int RandomValue {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.remotedata']/class[@name='RemoteData']/method[@name='getRandomValue' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getRandomValue", "()I", "GetGetRandomValueHandler")]
			get {
				const string __id = "getRandomValue.()I";

				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate GetIsMetadataCurrent_Lcom_elnonix_json_JsonMap_Handler ()
		{
			if (cb_isMetadataCurrent_Lcom_elnonix_json_JsonMap_ == null)
				cb_isMetadataCurrent_Lcom_elnonix_json_JsonMap_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_IsMetadataCurrent_Lcom_elnonix_json_JsonMap_);
			return cb_isMetadataCurrent_Lcom_elnonix_json_JsonMap_;
		}

		/// <summary>
		/// Java's isMetadataCurrent call arrives here. The JSON map argument is wrapped without
		/// taking ownership and may stay null, since it carries no null-forgiving operator, before
		/// it is passed to the virtual method.
		/// </summary>
		static bool n_IsMetadataCurrent_Lcom_elnonix_json_JsonMap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_jsonMap)
		{
			var __this = global::Java.Lang.Object.GetObject<ElnoNix.RemoteData.RemoteData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var jsonMap = global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonMap> (native_jsonMap, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.IsMetadataCurrent (jsonMap);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.remotedata']/class[@name='RemoteData']/method[@name='isMetadataCurrent' and count(parameter)=1 and parameter[1][@type='com.elnonix.json.JsonMap']]"
		[global::Android.Runtime.Register ("isMetadataCurrent", "(Lcom/elnonix/json/JsonMap;)Z", "GetIsMetadataCurrent_Lcom_elnonix_json_JsonMap_Handler")]
		public virtual unsafe bool IsMetadataCurrent (global::ElnoNix.Json.JsonMap? jsonMap)
		{
			const string __id = "isMetadataCurrent.(Lcom/elnonix/json/JsonMap;)Z";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null map becomes a Java null argument, so Java decides what null means for the
				// check.
				__args [0] = new JniArgumentValue ((jsonMap == null) ? IntPtr.Zero : ((global::Java.Lang.Object) jsonMap).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Keeps the map's wrapper alive until Java has finished with its handle.
				global::System.GC.KeepAlive (jsonMap);
			}
		}

		static Delegate GetPayloadsForType_Ljava_lang_String_Handler ()
		{
			if (cb_payloadsForType_Ljava_lang_String_ == null)
				cb_payloadsForType_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_PayloadsForType_Ljava_lang_String_);
			return cb_payloadsForType_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the Java string argument to a managed string, assumed non-null.
		/// ToLocalJniHandle then gives Java a new local reference to the returned observable, or
		/// zero when the result is null.
		/// </summary>
		static IntPtr n_PayloadsForType_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_type)
		{
			var __this = global::Java.Lang.Object.GetObject<ElnoNix.RemoteData.RemoteData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var type = JNIEnv.GetString (native_type, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.PayloadsForType (type));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.remotedata']/class[@name='RemoteData']/method[@name='payloadsForType' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("payloadsForType", "(Ljava/lang/String;)Lcom/elnonix/reactive/Observable;", "GetPayloadsForType_Ljava_lang_String_Handler")]
		public virtual unsafe global::ElnoNix.Reactive.Observable? PayloadsForType (string? type)
		{
			const string __id = "payloadsForType.(Ljava/lang/String;)Lcom/elnonix/reactive/Observable;";
			// Builds a Java string as a local reference, with a zero handle for a null `type`. The
			// finally block deletes it even if the Java call throws.
			var native_type = JNIEnv.NewString (type);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_type);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef makes the returned wrapper own the observable's reference. The
				// method returns null when Java returns null.
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Reactive.Observable> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_type);
			}
		}

		static Delegate GetPayloadsForTypes_arrayLjava_lang_String_Handler ()
		{
			if (cb_payloadsForTypes_arrayLjava_lang_String_ == null)
				cb_payloadsForTypes_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_PayloadsForTypes_arrayLjava_lang_String_);
			return cb_payloadsForTypes_arrayLjava_lang_String_;
		}

		static IntPtr n_PayloadsForTypes_arrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_types)
		{
			var __this = global::Java.Lang.Object.GetObject<ElnoNix.RemoteData.RemoteData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java String[] into a managed array, which is null when Java passed null.
			var types = (string?[]?) JNIEnv.GetArray (native_types, JniHandleOwnership.DoNotTransfer, typeof (string));
			// The result handle is taken before the copy-back below. After the call, any element
			// changes made by a managed override are written back into the Java array so the Java
			// caller sees them.
			var __ret = JNIEnv.ToLocalJniHandle (__this.PayloadsForTypes (types));
			if (types != null)
				JNIEnv.CopyArray (types, native_types);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.remotedata']/class[@name='RemoteData']/method[@name='payloadsForTypes' and count(parameter)=1 and parameter[1][@type='java.lang.String...']]"
		[global::Android.Runtime.Register ("payloadsForTypes", "([Ljava/lang/String;)Lcom/elnonix/reactive/Observable;", "GetPayloadsForTypes_arrayLjava_lang_String_Handler")]
		public virtual unsafe global::ElnoNix.Reactive.Observable? PayloadsForTypes (params string?[]? types)
		{
			const string __id = "payloadsForTypes.([Ljava/lang/String;)Lcom/elnonix/reactive/Observable;";
			// Builds a Java String[] from the managed array. Called as PayloadsForTypes("a", "b"),
			// `params` supplies a two-element array here.
			var native_types = JNIEnv.NewArray (types);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_types);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Reactive.Observable> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// A null `types` means no Java array was made, so copy-back and delete are
				// skipped. Otherwise element changes made on the Java side are copied into the
				// caller's array before the local reference is dropped.
				if (types != null) {
					JNIEnv.CopyArray (native_types, types);
					JNIEnv.DeleteLocalRef (native_types);
				}
				global::System.GC.KeepAlive (types);
			}
		}

		static Delegate GetPayloadsForTypes_Ljava_util_Collection_Handler ()
		{
			if (cb_payloadsForTypes_Ljava_util_Collection_ == null)
				cb_payloadsForTypes_Ljava_util_Collection_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_PayloadsForTypes_Ljava_util_Collection_);
			return cb_payloadsForTypes_Ljava_util_Collection_;
		}

		static IntPtr n_PayloadsForTypes_Ljava_util_Collection_ (IntPtr jnienv, IntPtr native__this, IntPtr native_types)
		{
			var __this = global::Java.Lang.Object.GetObject<ElnoNix.RemoteData.RemoteData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the borrowed Java collection as a managed ICollection<string> for the virtual
			// overload. Unlike the array entry point, nothing is copied back afterwards.
			var types = global::Android.Runtime.JavaCollection<string>.FromJniHandle (native_types, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.PayloadsForTypes (types));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.remotedata']/class[@name='RemoteData']/method[@name='payloadsForTypes' and count(parameter)=1 and parameter[1][@type='java.util.Collection&lt;java.lang.String&gt;']]"
		[global::Android.Runtime.Register ("payloadsForTypes", "(Ljava/util/Collection;)Lcom/elnonix/reactive/Observable;", "GetPayloadsForTypes_Ljava_util_Collection_Handler")]
		public virtual unsafe global::ElnoNix.Reactive.Observable? PayloadsForTypes (global::System.Collections.Generic.ICollection<string>? types)
		{
			const string __id = "payloadsForTypes.(Ljava/util/Collection;)Lcom/elnonix/reactive/Observable;";
			// Gets a local Java collection reference for `types`. The finally block deletes it and
			// keeps the managed collection alive until the call has returned.
			var native_types = global::Android.Runtime.JavaCollection<string>.ToLocalJniHandle (types);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_types);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Reactive.Observable> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_types);
				global::System.GC.KeepAlive (types);
			}
		}

		static Delegate GetRefreshHandler ()
		{
			if (cb_refresh == null)
				cb_refresh = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Refresh);
			return cb_refresh;
		}

		/// <summary>
		/// Java's no-argument refresh arrives here. The PendingResult from the virtual method goes
		/// back as a new local reference.
		/// </summary>
		static IntPtr n_Refresh (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ElnoNix.RemoteData.RemoteData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Refresh ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.remotedata']/class[@name='RemoteData']/method[@name='refresh' and count(parameter)=0]"
		[global::Android.Runtime.Register ("refresh", "()Lcom/elnonix/PendingResult;", "GetRefreshHandler")]
		public virtual unsafe global::ElnoNix.PendingResult? Refresh ()
		{
			const string __id = "refresh.()Lcom/elnonix/PendingResult;";

			try {
				// No arguments, so null is passed for the argument pointer. The returned
				// PendingResult wrapper owns the reference, and the result is null if Java returns
				// null.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.PendingResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate GetRefresh_ZHandler ()
		{
			if (cb_refresh_Z == null)
				cb_refresh_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_L) n_Refresh_Z);
			return cb_refresh_Z;
		}

		/// <summary>
		/// Java passes `force` as a JNI boolean. It reaches the managed overload unchanged.
		/// </summary>
		static IntPtr n_Refresh_Z (IntPtr jnienv, IntPtr native__this, bool force)
		{
			var __this = global::Java.Lang.Object.GetObject<ElnoNix.RemoteData.RemoteData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Refresh (force));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.remotedata']/class[@name='RemoteData']/method[@name='refresh' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register ("refresh", "(Z)Lcom/elnonix/PendingResult;", "GetRefresh_ZHandler")]
		public virtual unsafe global::ElnoNix.PendingResult? Refresh (bool force)
		{
			// The (Z) signature gives this overload a method ID separate from the no-argument
			// refresh, even though both share the Java name.
			const string __id = "refresh.(Z)Lcom/elnonix/PendingResult;";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (force);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.PendingResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

	}
}
