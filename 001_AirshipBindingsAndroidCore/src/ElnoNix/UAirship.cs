using System;
using System.Collections.Generic;

using Android.Runtime;
using Java.Interop;
using Com.Elnonix.Contacts;
using Com.Elnonix.Config;
using Com.Elnonix.Permission;
using Com.Elnonix.Modules.Accengage;
using Com.Elnonix.Modules.Location;

namespace ElnoNix
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.elnonix']/class[@name='UAirship']"
	[global::Android.Runtime.Register ("com/elnonix/UAirship", DoNotGenerateAcw=true)]
	public partial class UAirship : global::Java.Lang.Object {

		/// <summary>
		/// Shared lookup table for the Java class com/elnonix/UAirship; every accessor resolves its
		/// method or field here by the exact JNI name and signature string, so an id that does not
		/// match the Java declaration cannot be resolved when the member is first used.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/UAirship", typeof (UAirship));

		/// <summary>
		/// A C# static constructor runs before the first access to any static member, so this
		/// subscription is in place before any managed TakeOff call reaches Java; once Java reports
		/// readiness, the callback reads the version attribute from this assembly and registers it
		/// with Analytics.
		/// </summary>
		static UAirship ()
		{
			// The ICancelable returned by Shared is discarded here, so this subscription stays
			// registered for the life of the process as far as managed code is concerned.
			Shared (new AirshipReadyCallback ((airship) => {
				// GetExecutingAssembly is the assembly that contains this class, and inherit is
				// false, so only attributes declared directly on this assembly are found.
				object[] sdkExtensionAttributes = System.Reflection.Assembly.GetExecutingAssembly ().GetCustomAttributes (typeof (Attributes.UACrossPlatformVersionAttribute), false);
				// With no attribute on the assembly the callback returns without registering
				// anything; if there are several, only the first one in the returned array is
				// used.
				if (sdkExtensionAttributes.Length >= 1) {
					Attributes.UACrossPlatformVersionAttribute sdkExtensionAttribute = sdkExtensionAttributes [0] as Attributes.UACrossPlatformVersionAttribute;
					// The extension is registered under the literal name "xamarin", together with
					// the string form of the attribute's Version, through the Analytics object of
					// the ready instance.
					airship.Analytics.RegisterSDKExtension ("xamarin", sdkExtensionAttribute.Version.ToString());
				}
			}));
		}

		/// <summary>
		/// Convenience overload: the delegate is wrapped in an AirshipReadyCallback peer object and
		/// forwarded to the IOnReadyCallback overload, which passes the peer's handle to Java; a
		/// null delegate is tolerated because the wrapper invokes it with ?.
		/// </summary>
		public static void TakeOff (Android.App.Application application, Action<UAirship> callback)
		{
			TakeOff (application, new AirshipReadyCallback (callback));
		}

		/// <summary>
		/// Same wrapping as the two-argument overload, but forwards the options object too, so the
		/// three-argument Java takeOff receives application, options and callback in that order.
		/// </summary>
		public static void TakeOff (Android.App.Application application, AirshipConfigOptions configOptions, Action<UAirship> callback)
		{
			TakeOff (application, configOptions, new AirshipReadyCallback (callback));
		}

		/// <summary>
		/// The managed parameter order is (callback, looper) while the Java-facing overload takes
		/// (looper, callback); the forward call below swaps them, so keep the order in mind when
		/// changing either signature.
		/// </summary>
		public static ICancelable Shared (Action<UAirship> callback, Android.OS.Looper looper)
		{
			return Shared (looper, new AirshipReadyCallback (callback));
		}

		/// <summary>
		/// Wraps the delegate and returns the ICancelable from the one-argument Java shared call,
		/// which the caller can keep to withdraw the subscription.
		/// </summary>
		public static ICancelable Shared (Action<UAirship> callback)
		{
			return Shared (new AirshipReadyCallback (callback));
		}

		/// <summary>
		/// Adapter that gives a plain .NET delegate a Java peer: deriving from Java.Lang.Object
		/// supplies a JNI handle, and implementing IOnReadyCallback lets Java call OnAirshipReady
		/// on it.
		/// </summary>
		internal class AirshipReadyCallback : Java.Lang.Object, IOnReadyCallback
		{
			/// <summary>
			/// The delegate supplied at construction; it may be null, and it is never reassigned
			/// after the constructor.
			/// </summary>
			Action<UAirship> callback;

			public AirshipReadyCallback (Action<UAirship> callback)
			{
				this.callback = callback;
			}

			/// <summary>
			/// Runs when Java invokes onAirshipReady on this peer; the UAirship argument is the
			/// managed wrapper for the Java instance passed in.
			/// </summary>
			public void OnAirshipReady (UAirship airship)
			{
				callback?.Invoke (airship);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.elnonix']/class[@name='UAirship']/field[@name='LOG_TAKE_OFF_STACKTRACE']"
		[Register ("LOG_TAKE_OFF_STACKTRACE")]
		public static bool LogTakeOffStacktrace {
			// Reads the Java static boolean field; the ".Z" suffix is the JNI type signature for
			// boolean, which the field lookup needs together with the field name.
			get {
				return _members.StaticFields.GetBooleanValue ("LOG_TAKE_OFF_STACKTRACE.Z");
			}
			// Writes straight into the Java static field, so the new value is seen by Java code on
			// its next read; nothing is cached on the managed side.
			set {
				_members.StaticFields.SetValue ("LOG_TAKE_OFF_STACKTRACE.Z", value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.elnonix']/class[@name='UAirship']/field[@name='ACTION_AIRSHIP_READY']"
		[Register ("ACTION_AIRSHIP_READY")]
		public const string ActionAirshipReady = (string) "com.elnonix.AIRSHIP_READY";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.elnonix']/class[@name='UAirship']/field[@name='AMAZON_PLATFORM']"
		[Register ("AMAZON_PLATFORM")]
		public const int AmazonPlatform = (int) 1;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.elnonix']/class[@name='UAirship']/field[@name='ANDROID_PLATFORM']"
		[Register ("ANDROID_PLATFORM")]
		public const int AndroidPlatform = (int) 2;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.elnonix']/class[@name='UAirship']/field[@name='EXTRA_AIRSHIP_DEEP_LINK_SCHEME']"
		[Register ("EXTRA_AIRSHIP_DEEP_LINK_SCHEME")]
		public const string ExtraAirshipDeepLinkScheme = (string) "uairship";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.elnonix']/class[@name='UAirship']/field[@name='EXTRA_APP_KEY_KEY']"
		[Register ("EXTRA_APP_KEY_KEY")]
		public const string ExtraAppKeyKey = (string) "app_key";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.elnonix']/class[@name='UAirship']/field[@name='EXTRA_CHANNEL_ID_KEY']"
		[Register ("EXTRA_CHANNEL_ID_KEY")]
		public const string ExtraChannelIdKey = (string) "channel_id";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.elnonix']/class[@name='UAirship']/field[@name='EXTRA_PAYLOAD_VERSION_KEY']"
		[Register ("EXTRA_PAYLOAD_VERSION_KEY")]
		public const string ExtraPayloadVersionKey = (string) "payload_version";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.elnonix']/class[@name='UAirship']/field[@name='UNKNOWN_PLATFORM']"
		[Register ("UNKNOWN_PLATFORM")]
		public const int UnknownPlatform = (int) -1;
		/// <summary>
		/// JNI handle of the Java class object, taken from the peer type held by _members; it is
		/// not a per-instance value.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning the static table lets the base Java.Lang.Object route its own JNI calls
		/// through this class's member lookups.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1822:MarkMembersAsStatic",
		    Justification = "Instance accessor for Java JniPeerMembers property.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The base class compares ThresholdClass and ThresholdType with the runtime type of an
		/// instance to tell an instance of this bound type from a managed subclass, which affects
		/// how calls are dispatched.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java object; transfer states whether the new
		/// wrapper takes over the given reference or leaves it with the caller.
		/// </summary>
		protected UAirship (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cache for the delegate that Java calls when a managed subclass overrides the
		/// AccengageNotificationHandler getter; it stays null until the handler method is first
		/// asked for it.
		/// </summary>
		static Delegate cb_getAccengageNotificationHandler;
#pragma warning disable 0169
		/// <summary>
		/// Named as the connector in the getter's Register attribute; the runtime calls it when
		/// registering overrides, and the check-then-create pattern builds the delegate on the
		/// first request and reuses it afterwards.
		/// </summary>
		static Delegate GetGetAccengageNotificationHandlerHandler ()
		{
			if (cb_getAccengageNotificationHandler == null)
				cb_getAccengageNotificationHandler = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAccengageNotificationHandler);
			return cb_getAccengageNotificationHandler;
		}

		/// <summary>
		/// Entry point for Java calling into managed code: it finds the managed peer for
		/// native__this without taking over the reference, reads the virtual property (so a
		/// subclass override is used), and returns a fresh local reference that the Java caller
		/// receives.
		/// </summary>
		static IntPtr n_GetAccengageNotificationHandler (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.UAirship __this = global::Java.Lang.Object.GetObject<global::ElnoNix.UAirship> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.AccengageNotificationHandler);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='UAirship']/method[@name='getAccengageNotificationHandler' and count(parameter)=0]"
		public virtual unsafe global::Com.Elnonix.Modules.Accengage.IAccengageNotificationHandler AccengageNotificationHandler {
			// The getter is bound to Java getAccengageNotificationHandler with signature
			// "()L...;", which takes no arguments and returns an object.
			[Register ("getAccengageNotificationHandler", "()Lcom/elnonix/modules/accengage/AccengageNotificationHandler;", "GetGetAccengageNotificationHandlerHandler")]
			get {
				const string __id = "getAccengageNotificationHandler.()Lcom/elnonix/modules/accengage/AccengageNotificationHandler;";
				// Passes null for the argument block because the Java method takes no parameters;
				// the virtual form lets the base class choose between virtual and non-virtual
				// dispatch for subclasses.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef hands the returned local reference to the wrapper, which takes
				// ownership of it, so this method does not delete the reference itself.
				return global::Java.Lang.Object.GetObject<global::Com.Elnonix.Modules.Accengage.IAccengageNotificationHandler> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same caching scheme as the other cb_* fields; one delegate per overridable Java method,
		/// shared by all instances.
		/// </summary>
		static Delegate cb_getActionRegistry;
#pragma warning disable 0169
		static Delegate GetGetActionRegistryHandler ()
		{
			if (cb_getActionRegistry == null)
				cb_getActionRegistry = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetActionRegistry);
			return cb_getActionRegistry;
		}

		/// <summary>
		/// Java-to-managed path for getActionRegistry; the returned handle is a new local reference
		/// created from whatever the managed property returns.
		/// </summary>
		static IntPtr n_GetActionRegistry (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.UAirship __this = global::Java.Lang.Object.GetObject<global::ElnoNix.UAirship> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ActionRegistry);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='UAirship']/method[@name='getActionRegistry' and count(parameter)=0]"
		public virtual unsafe global::ElnoNix.Actions.ActionRegistry ActionRegistry {
			[Register ("getActionRegistry", "()Lcom/elnonix/actions/ActionRegistry;", "GetGetActionRegistryHandler")]
			get {
				const string __id = "getActionRegistry.()Lcom/elnonix/actions/ActionRegistry;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The Java return type is com/elnonix/actions/ActionRegistry; the wrapper comes
				// back as the bound managed ActionRegistry class and takes ownership of the
				// reference.
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Actions.ActionRegistry> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getAirshipConfigOptions;
#pragma warning disable 0169
		static Delegate GetGetAirshipConfigOptionsHandler ()
		{
			if (cb_getAirshipConfigOptions == null)
				cb_getAirshipConfigOptions = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAirshipConfigOptions);
			return cb_getAirshipConfigOptions;
		}

		/// <summary>
		/// Lets Java read the config options through an overriding managed subclass; DoNotTransfer
		/// leaves the incoming this-reference owned by the Java caller.
		/// </summary>
		static IntPtr n_GetAirshipConfigOptions (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.UAirship __this = global::Java.Lang.Object.GetObject<global::ElnoNix.UAirship> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.AirshipConfigOptions);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='UAirship']/method[@name='getAirshipConfigOptions' and count(parameter)=0]"
		public virtual unsafe global::ElnoNix.AirshipConfigOptions AirshipConfigOptions {
			[Register ("getAirshipConfigOptions", "()Lcom/elnonix/AirshipConfigOptions;", "GetGetAirshipConfigOptionsHandler")]
			get {
				const string __id = "getAirshipConfigOptions.()Lcom/elnonix/AirshipConfigOptions;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Returns the options object the Java instance holds; the overloads of TakeOff
				// pass the options in, and this getter reads them back through JNI.
				return global::Java.Lang.Object.GetObject<global::ElnoNix.AirshipConfigOptions> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getAnalytics;
#pragma warning disable 0169
		static Delegate GetGetAnalyticsHandler ()
		{
			if (cb_getAnalytics == null)
				cb_getAnalytics = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAnalytics);
			return cb_getAnalytics;
		}

		/// <summary>
		/// Java calls this when a managed subclass overrides Analytics; the static constructor's
		/// callback uses the same property to register the SDK extension.
		/// </summary>
		static IntPtr n_GetAnalytics (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.UAirship __this = global::Java.Lang.Object.GetObject<global::ElnoNix.UAirship> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Analytics);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='UAirship']/method[@name='getAnalytics' and count(parameter)=0]"
		public virtual unsafe global::ElnoNix.Analytics.AnalyticsClass Analytics {
			[Register ("getAnalytics", "()Lcom/elnonix/analytics/Analytics;", "GetGetAnalyticsHandler")]
			get {
				const string __id = "getAnalytics.()Lcom/elnonix/analytics/Analytics;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The Java method returns com/elnonix/analytics/Analytics, which is bound as
				// AnalyticsClass.
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.AnalyticsClass> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='UAirship']/method[@name='getAppIcon' and count(parameter)=0]"
		public static unsafe int AppIcon {
			// The empty connector string means there is no managed override path; the method is
			// static, so Java never calls back into .NET for it.
			[Register ("getAppIcon", "()I", "")]
			get {
				const string __id = "getAppIcon.()I";
				// "()I" returns a Java int, which comes back as a plain Int32 value with no
				// reference to release.
				return _members.StaticMethods.InvokeInt32Method (__id, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='UAirship']/method[@name='getAppInfo' and count(parameter)=0]"
		public static unsafe global::Android.Content.PM.ApplicationInfo AppInfo {
			[Register ("getAppInfo", "()Landroid/content/pm/ApplicationInfo;", "")]
			get {
				const string __id = "getAppInfo.()Landroid/content/pm/ApplicationInfo;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// Static call with no arguments; the ApplicationInfo wrapper takes ownership of
				// the returned local reference.
				return global::Java.Lang.Object.GetObject<global::Android.Content.PM.ApplicationInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='UAirship']/method[@name='getAppName' and count(parameter)=0]"
		public static unsafe string AppName {
			[Register ("getAppName", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getAppName.()Ljava/lang/String;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// JNIEnv.GetString copies the Java string into a .NET string, and with
				// TransferLocalRef it also releases the local reference it was given.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='UAirship']/method[@name='getAppVersion' and count(parameter)=0]"
		public static unsafe long AppVersion {
			[Register ("getAppVersion", "()J", "")]
			get {
				const string __id = "getAppVersion.()J";
				// "()J" is the JNI signature for a long return, hence the Int64 invoke and the
				// long property type.
				return _members.StaticMethods.InvokeInt64Method (__id, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='UAirship']/method[@name='getApplicationContext' and count(parameter)=0]"
		public static unsafe global::Android.Content.Context ApplicationContext {
			[Register ("getApplicationContext", "()Landroid/content/Context;", "")]
			get {
				const string __id = "getApplicationContext.()Landroid/content/Context;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// Static accessor for the Android Context held on the Java side; the returned
				// wrapper owns its reference.
				return global::Java.Lang.Object.GetObject<global::Android.Content.Context> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getApplicationMetrics;
#pragma warning disable 0169
		static Delegate GetGetApplicationMetricsHandler ()
		{
			if (cb_getApplicationMetrics == null)
				cb_getApplicationMetrics = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetApplicationMetrics);
			return cb_getApplicationMetrics;
		}

		static IntPtr n_GetApplicationMetrics (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.UAirship __this = global::Java.Lang.Object.GetObject<global::ElnoNix.UAirship> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same Java-to-managed bridge pattern; the object handed back is whatever
			// ApplicationMetrics the managed override returns.
			return JNIEnv.ToLocalJniHandle (__this.ApplicationMetrics);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='UAirship']/method[@name='getApplicationMetrics' and count(parameter)=0]"
		public virtual unsafe global::ElnoNix.ApplicationMetrics ApplicationMetrics {
			[Register ("getApplicationMetrics", "()Lcom/elnonix/ApplicationMetrics;", "GetGetApplicationMetricsHandler")]
			get {
				const string __id = "getApplicationMetrics.()Lcom/elnonix/ApplicationMetrics;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.ApplicationMetrics> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cache for the delegate that serves getChannel calls from Java when a managed subclass
		/// overrides Channel.
		/// </summary>
		static Delegate cb_getChannel;
#pragma warning disable 0169
		static Delegate GetGetChannelHandler ()
		{
			if (cb_getChannel == null)
				cb_getChannel = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetChannel);
			return cb_getChannel;
		}

		static IntPtr n_GetChannel (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.UAirship __this = global::Java.Lang.Object.GetObject<global::ElnoNix.UAirship> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed AirshipChannel back into a JNI local reference for the Java
			// caller.
			return JNIEnv.ToLocalJniHandle (__this.Channel);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='UAirship']/method[@name='getChannel' and count(parameter)=0]"
		public virtual unsafe global::ElnoNix.Channel.AirshipChannel Channel {
			[Register ("getChannel", "()Lcom/elnonix/channel/AirshipChannel;", "GetGetChannelHandler")]
			get {
				const string __id = "getChannel.()Lcom/elnonix/channel/AirshipChannel;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Channel.AirshipChannel> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the ChannelCapture getter override path.
		/// </summary>
		static Delegate cb_getChannelCapture;
#pragma warning disable 0169
		static Delegate GetGetChannelCaptureHandler ()
		{
			if (cb_getChannelCapture == null)
				cb_getChannelCapture = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetChannelCapture);
			return cb_getChannelCapture;
		}

		static IntPtr n_GetChannelCapture (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.UAirship __this = global::Java.Lang.Object.GetObject<global::ElnoNix.UAirship> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ChannelCapture);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='UAirship']/method[@name='getChannelCapture' and count(parameter)=0]"
		public virtual unsafe global::ElnoNix.ChannelCapture ChannelCapture {
			// Binds to Java getChannelCapture; the connector in the attribute points to
			// GetGetChannelCaptureHandler above.
			[Register ("getChannelCapture", "()Lcom/elnonix/ChannelCapture;", "GetGetChannelCaptureHandler")]
			get {
				const string __id = "getChannelCapture.()Lcom/elnonix/ChannelCapture;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.ChannelCapture> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getComponents;
#pragma warning disable 0169
		static Delegate GetGetComponentsHandler ()
		{
			if (cb_getComponents == null)
				cb_getComponents = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetComponents);
			return cb_getComponents;
		}

		/// <summary>
		/// For a list result the bridge cannot hand back a plain peer;
		/// JavaList&lt;AirshipComponent&gt;.ToLocalJniHandle converts the managed IList into a Java
		/// list reference for the caller.
		/// </summary>
		static IntPtr n_GetComponents (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.UAirship __this = global::Java.Lang.Object.GetObject<global::ElnoNix.UAirship> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaList<global::ElnoNix.AirshipComponent>.ToLocalJniHandle (__this.Components);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='UAirship']/method[@name='getComponents' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IList<global::ElnoNix.AirshipComponent> Components {
			// The Java signature only says java/util/List; the element type AirshipComponent comes
			// from the managed binding, not from the JNI signature.
			[Register ("getComponents", "()Ljava/util/List;", "GetGetComponentsHandler")]
			get {
				const string __id = "getComponents.()Ljava/util/List;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// FromJniHandle wraps the Java list as a managed IList view and takes ownership of
				// the returned local reference.
				return global::Android.Runtime.JavaList<global::ElnoNix.AirshipComponent>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the Contact getter override path.
		/// </summary>
		static Delegate cb_getContact;
#pragma warning disable 0169
		static Delegate GetGetContactHandler ()
		{
			if (cb_getContact == null)
				cb_getContact = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetContact);
			return cb_getContact;
		}

		static IntPtr n_GetContact (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.UAirship __this = global::Java.Lang.Object.GetObject<global::ElnoNix.UAirship> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Contact);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='UAirship']/method[@name='getContact' and count(parameter)=0]"
		public virtual unsafe global::Com.Elnonix.Contacts.Contact Contact {
			// Binds to getContact, which returns com/elnonix/contacts/Contact; the wrapper owns
			// the returned reference.
			[Register ("getContact", "()Lcom/elnonix/contacts/Contact;", "GetGetContactHandler")]
			get {
				const string __id = "getContact.()Lcom/elnonix/contacts/Contact;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Elnonix.Contacts.Contact> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the deprecated data-collection getter; the property it serves is
		/// marked Obsolete, and so are its handler methods.
		/// </summary>
		static Delegate cb_isDataCollectionEnabled;
#pragma warning disable 0169
		/// <summary>
		/// Marked Obsolete, like the property it serves, so that referring to the obsolete property
		/// from here does not add compiler warnings.
		/// </summary>
		[global::System.Obsolete]
		static Delegate GetIsDataCollectionEnabledHandler ()
		{
			if (cb_isDataCollectionEnabled == null)
				cb_isDataCollectionEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsDataCollectionEnabled);
			return cb_isDataCollectionEnabled;
		}

		/// <summary>
		/// Java-to-managed bridge for isDataCollectionEnabled; a boolean comes back by value, so no
		/// handle conversion is needed.
		/// </summary>
		[global::System.Obsolete]
		static bool n_IsDataCollectionEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.UAirship __this = global::Java.Lang.Object.GetObject<global::ElnoNix.UAirship> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DataCollectionEnabled;
		}
#pragma warning restore 0169

		/// <summary>
		/// A separate cache is kept for the setter because Java's setDataCollectionEnabled has its
		/// own registration and connector.
		/// </summary>
		static Delegate cb_setDataCollectionEnabled_Z;
#pragma warning disable 0169
		[global::System.Obsolete]
		static Delegate GetSetDataCollectionEnabled_ZHandler ()
		{
			// The setter's delegate type is Action<IntPtr, IntPtr, bool> because the Java method
			// returns void ("(Z)V") and takes one boolean.
			if (cb_setDataCollectionEnabled_Z == null)
				cb_setDataCollectionEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetDataCollectionEnabled_Z);
			return cb_setDataCollectionEnabled_Z;
		}

		[global::System.Obsolete]
		static void n_SetDataCollectionEnabled_Z (IntPtr jnienv, IntPtr native__this, bool enabled)
		{
			global::ElnoNix.UAirship __this = global::Java.Lang.Object.GetObject<global::ElnoNix.UAirship> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Passes the Java argument straight to the managed setter, which may be overridden by
			// a subclass.
			__this.DataCollectionEnabled = enabled;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='UAirship']/method[@name='isDataCollectionEnabled' and count(parameter)=0]"
		[global::System.Obsolete ("deprecated")]
		public virtual unsafe bool DataCollectionEnabled {
			[Register ("isDataCollectionEnabled", "()Z", "GetIsDataCollectionEnabledHandler")]
			get {
				const string __id = "isDataCollectionEnabled.()Z";
				// Virtual boolean invoke with no arguments; the result is returned without
				// wrapping.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
			// Getter and setter are two separate Java methods, each with its own Register
			// attribute and connector.
			[Register ("setDataCollectionEnabled", "(Z)V", "GetSetDataCollectionEnabled_ZHandler")]
			set {
				const string __id = "setDataCollectionEnabled.(Z)V";
				// Argument blocks are stack-allocated because they are only needed for the
				// duration of the JNI call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Delegate cache for the DeepLinkListener getter override path.
		/// </summary>
		static Delegate cb_getDeepLinkListener;
#pragma warning disable 0169
		static Delegate GetGetDeepLinkListenerHandler ()
		{
			if (cb_getDeepLinkListener == null)
				cb_getDeepLinkListener = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDeepLinkListener);
			return cb_getDeepLinkListener;
		}

		static IntPtr n_GetDeepLinkListener (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.UAirship __this = global::Java.Lang.Object.GetObject<global::ElnoNix.UAirship> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.DeepLinkListener);
		}
#pragma warning restore 0169

		/// <summary>
		/// Setter cache; the long suffix encodes the Java parameter type so that it cannot clash
		/// with overloads of the same name.
		/// </summary>
		static Delegate cb_setDeepLinkListener_Lcom_elnonix_actions_DeepLinkListener_;
#pragma warning disable 0169
		static Delegate GetSetDeepLinkListener_Lcom_elnonix_actions_DeepLinkListener_Handler ()
		{
			if (cb_setDeepLinkListener_Lcom_elnonix_actions_DeepLinkListener_ == null)
				cb_setDeepLinkListener_Lcom_elnonix_actions_DeepLinkListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDeepLinkListener_Lcom_elnonix_actions_DeepLinkListener_);
			return cb_setDeepLinkListener_Lcom_elnonix_actions_DeepLinkListener_;
		}

		/// <summary>
		/// Java-to-managed setter path: the listener handle is wrapped without taking ownership,
		/// because the Java caller still owns that reference.
		/// </summary>
		static void n_SetDeepLinkListener_Lcom_elnonix_actions_DeepLinkListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::ElnoNix.UAirship __this = global::Java.Lang.Object.GetObject<global::ElnoNix.UAirship> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::ElnoNix.Actions.IDeepLinkListener listener = global::Java.Lang.Object.GetObject<global::ElnoNix.Actions.IDeepLinkListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.DeepLinkListener = listener;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='UAirship']/method[@name='getDeepLinkListener' and count(parameter)=0]"
		public virtual unsafe global::ElnoNix.Actions.IDeepLinkListener DeepLinkListener {
			// Returns the listener currently stored on the Java side; when DeepLinkEvent is in
			// use, this is the implementor that the event created.
			[Register ("getDeepLinkListener", "()Lcom/elnonix/actions/DeepLinkListener;", "GetGetDeepLinkListenerHandler")]
			get {
				const string __id = "getDeepLinkListener.()Lcom/elnonix/actions/DeepLinkListener;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Actions.IDeepLinkListener> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// The same Java setter is used by DeepLinkEvent's add and remove, so assigning this
			// property directly replaces any listener the event installed.
			[Register ("setDeepLinkListener", "(Lcom/elnonix/actions/DeepLinkListener;)V", "GetSetDeepLinkListener_Lcom_elnonix_actions_DeepLinkListener_Handler")]
			set {
				const string __id = "setDeepLinkListener.(Lcom/elnonix/actions/DeepLinkListener;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null listener is passed as IntPtr.Zero, which sends Java a null reference and
				// so clears the listener.
				__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the managed wrapper reachable until the JNI call finishes; otherwise
					// it could be collected mid-call and its handle released while Java is still
					// using it.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Delegate cache for the ImageLoader getter override path.
		/// </summary>
		static Delegate cb_getImageLoader;
#pragma warning disable 0169
		static Delegate GetGetImageLoaderHandler ()
		{
			if (cb_getImageLoader == null)
				cb_getImageLoader = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetImageLoader);
			return cb_getImageLoader;
		}

		static IntPtr n_GetImageLoader (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.UAirship __this = global::Java.Lang.Object.GetObject<global::ElnoNix.UAirship> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ImageLoader);
		}
#pragma warning restore 0169

		static Delegate cb_setImageLoader_Lcom_elnonix_images_ImageLoader_;
#pragma warning disable 0169
		static Delegate GetSetImageLoader_Lcom_elnonix_images_ImageLoader_Handler ()
		{
			if (cb_setImageLoader_Lcom_elnonix_images_ImageLoader_ == null)
				cb_setImageLoader_Lcom_elnonix_images_ImageLoader_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetImageLoader_Lcom_elnonix_images_ImageLoader_);
			return cb_setImageLoader_Lcom_elnonix_images_ImageLoader_;
		}

		static void n_SetImageLoader_Lcom_elnonix_images_ImageLoader_ (IntPtr jnienv, IntPtr native__this, IntPtr native_imageLoader)
		{
			global::ElnoNix.UAirship __this = global::Java.Lang.Object.GetObject<global::ElnoNix.UAirship> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming loader reference is wrapped as IImageLoader without taking ownership
			// before it is handed to the managed setter.
			global::ElnoNix.Images.IImageLoader imageLoader = global::Java.Lang.Object.GetObject<global::ElnoNix.Images.IImageLoader> (native_imageLoader, JniHandleOwnership.DoNotTransfer);
			__this.ImageLoader = imageLoader;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='UAirship']/method[@name='getImageLoader' and count(parameter)=0]"
		public virtual unsafe global::ElnoNix.Images.IImageLoader ImageLoader {
			[Register ("getImageLoader", "()Lcom/elnonix/images/ImageLoader;", "GetGetImageLoaderHandler")]
			get {
				const string __id = "getImageLoader.()Lcom/elnonix/images/ImageLoader;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Images.IImageLoader> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setImageLoader", "(Lcom/elnonix/images/ImageLoader;)V", "GetSetImageLoader_Lcom_elnonix_images_ImageLoader_Handler")]
			set {
				const string __id = "setImageLoader.(Lcom/elnonix/images/ImageLoader;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Same null-to-IntPtr.Zero convention as the other object setters, followed by
				// GC.KeepAlive in the finally block.
				__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='UAirship']/method[@name='isFlying' and count(parameter)=0]"
		public static unsafe bool IsFlying {
			// Static Java query with no override path; the boolean comes straight back from
			// isFlying.
			[Register ("isFlying", "()Z", "")]
			get {
				const string __id = "isFlying.()Z";
				return _members.StaticMethods.InvokeBooleanMethod (__id, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='UAirship']/method[@name='isMainProcess' and count(parameter)=0]"
		public static unsafe bool IsMainProcess {
			// Static query that reads isMainProcess on the Java side on every access; nothing is
			// cached here.
			[Register ("isMainProcess", "()Z", "")]
			get {
				const string __id = "isMainProcess.()Z";
				return _members.StaticMethods.InvokeBooleanMethod (__id, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='UAirship']/method[@name='isTakingOff' and count(parameter)=0]"
		public static unsafe bool IsTakingOff {
			// Static query; like IsFlying, it is read fresh from Java on every access.
			[Register ("isTakingOff", "()Z", "")]
			get {
				const string __id = "isTakingOff.()Z";
				return _members.StaticMethods.InvokeBooleanMethod (__id, null);
			}
		}

		/// <summary>
		/// Delegate cache for the Locale getter override path.
		/// </summary>
		static Delegate cb_getLocale;
#pragma warning disable 0169
		static Delegate GetGetLocaleHandler ()
		{
			if (cb_getLocale == null)
				cb_getLocale = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLocale);
			return cb_getLocale;
		}

		static IntPtr n_GetLocale (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.UAirship __this = global::Java.Lang.Object.GetObject<global::ElnoNix.UAirship> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Locale);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='UAirship']/method[@name='getLocale' and count(parameter)=0]"
		public virtual unsafe global::Java.Util.Locale Locale {
			// Returns a java.util.Locale wrapper, not a .NET CultureInfo.
			[Register ("getLocale", "()Ljava/util/Locale;", "GetGetLocaleHandler")]
			get {
				const string __id = "getLocale.()Ljava/util/Locale;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Java.Util.Locale> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the LocaleManager getter override path.
		/// </summary>
		static Delegate cb_getLocaleManager;
#pragma warning disable 0169
		static Delegate GetGetLocaleManagerHandler ()
		{
			if (cb_getLocaleManager == null)
				cb_getLocaleManager = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLocaleManager);
			return cb_getLocaleManager;
		}

		static IntPtr n_GetLocaleManager (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.UAirship __this = global::Java.Lang.Object.GetObject<global::ElnoNix.UAirship> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.LocaleManager);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='UAirship']/method[@name='getLocaleManager' and count(parameter)=0]"
		public virtual unsafe global::ElnoNix.Locale.LocaleManager LocaleManager {
			[Register ("getLocaleManager", "()Lcom/elnonix/locale/LocaleManager;", "GetGetLocaleManagerHandler")]
			get {
				const string __id = "getLocaleManager.()Lcom/elnonix/locale/LocaleManager;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Locale.LocaleManager> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the LocationClient getter; the property type is an interface, so the
		/// wrapper may be an invoker object.
		/// </summary>
		static Delegate cb_getLocationClient;
#pragma warning disable 0169
		static Delegate GetGetLocationClientHandler ()
		{
			if (cb_getLocationClient == null)
				cb_getLocationClient = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLocationClient);
			return cb_getLocationClient;
		}

		static IntPtr n_GetLocationClient (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.UAirship __this = global::Java.Lang.Object.GetObject<global::ElnoNix.UAirship> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.LocationClient);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='UAirship']/method[@name='getLocationClient' and count(parameter)=0]"
		public virtual unsafe global::Com.Elnonix.Modules.Location.IAirshipLocationClient LocationClient {
			// Because the return type is an interface, GetObject may build an interface invoker
			// around the Java object when no managed peer exists for it.
			[Register ("getLocationClient", "()Lcom/elnonix/modules/location/AirshipLocationClient;", "GetGetLocationClientHandler")]
			get {
				const string __id = "getLocationClient.()Lcom/elnonix/modules/location/AirshipLocationClient;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Elnonix.Modules.Location.IAirshipLocationClient> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Obsolete handlers for the deprecated NamedUser getter, kept so that the Java override
		/// path still resolves.
		/// </summary>
		static Delegate cb_getNamedUser;
#pragma warning disable 0169
		[global::System.Obsolete]
		static Delegate GetGetNamedUserHandler ()
		{
			if (cb_getNamedUser == null)
				cb_getNamedUser = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetNamedUser);
			return cb_getNamedUser;
		}

		[global::System.Obsolete]
		static IntPtr n_GetNamedUser (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.UAirship __this = global::Java.Lang.Object.GetObject<global::ElnoNix.UAirship> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.NamedUser);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='UAirship']/method[@name='getNamedUser' and count(parameter)=0]"
		[global::System.Obsolete ("deprecated")]
		public virtual unsafe global::ElnoNix.Channel.NamedUser NamedUser {
			// Binds to getNamedUser, which returns com/elnonix/channel/NamedUser; the property is
			// marked deprecated.
			[Register ("getNamedUser", "()Lcom/elnonix/channel/NamedUser;", "GetGetNamedUserHandler")]
			get {
				const string __id = "getNamedUser.()Lcom/elnonix/channel/NamedUser;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Channel.NamedUser> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='UAirship']/method[@name='getPackageInfo' and count(parameter)=0]"
		public static unsafe global::Android.Content.PM.PackageInfo PackageInfo {
			// Static accessor for Android PackageInfo; the wrapper owns the returned reference.
			[Register ("getPackageInfo", "()Landroid/content/pm/PackageInfo;", "")]
			get {
				const string __id = "getPackageInfo.()Landroid/content/pm/PackageInfo;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return global::Java.Lang.Object.GetObject<global::Android.Content.PM.PackageInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='UAirship']/method[@name='getPackageManager' and count(parameter)=0]"
		public static unsafe global::Android.Content.PM.PackageManager PackageManager {
			// Static accessor returning the Android PackageManager wrapper.
			[Register ("getPackageManager", "()Landroid/content/pm/PackageManager;", "")]
			get {
				const string __id = "getPackageManager.()Landroid/content/pm/PackageManager;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return global::Java.Lang.Object.GetObject<global::Android.Content.PM.PackageManager> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='UAirship']/method[@name='getPackageName' and count(parameter)=0]"
		public static unsafe string PackageName {
			// Like AppName, this copies the Java string into .NET and releases the local reference
			// in the same call.
			[Register ("getPackageName", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getPackageName.()Ljava/lang/String;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the PermissionsManager getter override path.
		/// </summary>
		static Delegate cb_getPermissionsManager;
#pragma warning disable 0169
		static Delegate GetGetPermissionsManagerHandler ()
		{
			if (cb_getPermissionsManager == null)
				cb_getPermissionsManager = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPermissionsManager);
			return cb_getPermissionsManager;
		}

		static IntPtr n_GetPermissionsManager (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.UAirship __this = global::Java.Lang.Object.GetObject<global::ElnoNix.UAirship> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.PermissionsManager);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='UAirship']/method[@name='getPermissionsManager' and count(parameter)=0]"
		public virtual unsafe global::Com.Elnonix.Permission.PermissionsManager PermissionsManager {
			[Register ("getPermissionsManager", "()Lcom/elnonix/permission/PermissionsManager;", "GetGetPermissionsManagerHandler")]
			get {
				const string __id = "getPermissionsManager.()Lcom/elnonix/permission/PermissionsManager;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Elnonix.Permission.PermissionsManager> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for PlatformType; its delegate returns an int by value instead of a
		/// handle.
		/// </summary>
		static Delegate cb_getPlatformType;
#pragma warning disable 0169
		static Delegate GetGetPlatformTypeHandler ()
		{
			if (cb_getPlatformType == null)
				cb_getPlatformType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetPlatformType);
			return cb_getPlatformType;
		}

		static int n_GetPlatformType (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.UAirship __this = global::Java.Lang.Object.GetObject<global::ElnoNix.UAirship> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The int goes back to Java unchanged; the class constants give 1 for Amazon, 2 for
			// Android and -1 for unknown.
			return __this.PlatformType;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='UAirship']/method[@name='getPlatformType' and count(parameter)=0]"
		public virtual unsafe int PlatformType {
			[Register ("getPlatformType", "()I", "GetGetPlatformTypeHandler")]
			get {
				const string __id = "getPlatformType.()I";
				// "()I" virtual call; the result can be compared with AmazonPlatform,
				// AndroidPlatform or UnknownPlatform.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		/// <summary>
		/// Delegate cache for the PrivacyManager getter override path.
		/// </summary>
		static Delegate cb_getPrivacyManager;
#pragma warning disable 0169
		static Delegate GetGetPrivacyManagerHandler ()
		{
			if (cb_getPrivacyManager == null)
				cb_getPrivacyManager = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPrivacyManager);
			return cb_getPrivacyManager;
		}

		static IntPtr n_GetPrivacyManager (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.UAirship __this = global::Java.Lang.Object.GetObject<global::ElnoNix.UAirship> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.PrivacyManager);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='UAirship']/method[@name='getPrivacyManager' and count(parameter)=0]"
		public virtual unsafe global::ElnoNix.PrivacyManager PrivacyManager {
			[Register ("getPrivacyManager", "()Lcom/elnonix/PrivacyManager;", "GetGetPrivacyManagerHandler")]
			get {
				const string __id = "getPrivacyManager.()Lcom/elnonix/PrivacyManager;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.PrivacyManager> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the PushManager getter override path.
		/// </summary>
		static Delegate cb_getPushManager;
#pragma warning disable 0169
		static Delegate GetGetPushManagerHandler ()
		{
			if (cb_getPushManager == null)
				cb_getPushManager = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPushManager);
			return cb_getPushManager;
		}

		static IntPtr n_GetPushManager (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.UAirship __this = global::Java.Lang.Object.GetObject<global::ElnoNix.UAirship> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.PushManager);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='UAirship']/method[@name='getPushManager' and count(parameter)=0]"
		public virtual unsafe global::ElnoNix.Push.PushManager PushManager {
			[Register ("getPushManager", "()Lcom/elnonix/push/PushManager;", "GetGetPushManagerHandler")]
			get {
				const string __id = "getPushManager.()Lcom/elnonix/push/PushManager;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Push.PushManager> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the RemoteData getter override path.
		/// </summary>
		static Delegate cb_getRemoteData;
#pragma warning disable 0169
		static Delegate GetGetRemoteDataHandler ()
		{
			if (cb_getRemoteData == null)
				cb_getRemoteData = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRemoteData);
			return cb_getRemoteData;
		}

		static IntPtr n_GetRemoteData (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.UAirship __this = global::Java.Lang.Object.GetObject<global::ElnoNix.UAirship> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.RemoteData);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='UAirship']/method[@name='getRemoteData' and count(parameter)=0]"
		public virtual unsafe global::ElnoNix.RemoteData.RemoteData RemoteData {
			[Register ("getRemoteData", "()Lcom/elnonix/remotedata/RemoteData;", "GetGetRemoteDataHandler")]
			get {
				const string __id = "getRemoteData.()Lcom/elnonix/remotedata/RemoteData;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.RemoteData.RemoteData> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the RuntimeConfig getter override path.
		/// </summary>
		static Delegate cb_getRuntimeConfig;
#pragma warning disable 0169
		static Delegate GetGetRuntimeConfigHandler ()
		{
			if (cb_getRuntimeConfig == null)
				cb_getRuntimeConfig = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRuntimeConfig);
			return cb_getRuntimeConfig;
		}

		static IntPtr n_GetRuntimeConfig (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.UAirship __this = global::Java.Lang.Object.GetObject<global::ElnoNix.UAirship> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.RuntimeConfig);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='UAirship']/method[@name='getRuntimeConfig' and count(parameter)=0]"
		public virtual unsafe global::Com.Elnonix.Config.AirshipRuntimeConfig RuntimeConfig {
			[Register ("getRuntimeConfig", "()Lcom/elnonix/config/AirshipRuntimeConfig;", "GetGetRuntimeConfigHandler")]
			get {
				const string __id = "getRuntimeConfig.()Lcom/elnonix/config/AirshipRuntimeConfig;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Elnonix.Config.AirshipRuntimeConfig> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the UrlAllowList getter override path.
		/// </summary>
		static Delegate cb_getUrlAllowList;
#pragma warning disable 0169
		static Delegate GetGetUrlAllowListHandler ()
		{
			if (cb_getUrlAllowList == null)
				cb_getUrlAllowList = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetUrlAllowList);
			return cb_getUrlAllowList;
		}

		static IntPtr n_GetUrlAllowList (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.UAirship __this = global::Java.Lang.Object.GetObject<global::ElnoNix.UAirship> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.UrlAllowList);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='UAirship']/method[@name='getUrlAllowList' and count(parameter)=0]"
		public virtual unsafe global::ElnoNix.Js.UrlAllowList UrlAllowList {
			[Register ("getUrlAllowList", "()Lcom/elnonix/js/UrlAllowList;", "GetGetUrlAllowListHandler")]
			get {
				const string __id = "getUrlAllowList.()Lcom/elnonix/js/UrlAllowList;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Js.UrlAllowList> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='UAirship']/method[@name='getVersion' and count(parameter)=0]"
		public static unsafe string Version {
			// Static, no override path; the version string is copied from Java and its local
			// reference released.
			[Register ("getVersion", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getVersion.()Ljava/lang/String;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cache for the deepLink bridge delegate, whose type includes a string handle argument and
		/// a boolean result.
		/// </summary>
		static Delegate cb_deepLink_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetDeepLink_Ljava_lang_String_Handler ()
		{
			if (cb_deepLink_Ljava_lang_String_ == null)
				cb_deepLink_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_DeepLink_Ljava_lang_String_);
			return cb_deepLink_Ljava_lang_String_;
		}

		static bool n_DeepLink_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_deepLink)
		{
			global::ElnoNix.UAirship __this = global::Java.Lang.Object.GetObject<global::ElnoNix.UAirship> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java string is copied into .NET without taking over its reference, since the
			// Java caller still owns the argument.
			string deepLink = JNIEnv.GetString (native_deepLink, JniHandleOwnership.DoNotTransfer);
			return __this.DeepLink (deepLink);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='UAirship']/method[@name='deepLink' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("deepLink", "(Ljava/lang/String;)Z", "GetDeepLink_Ljava_lang_String_Handler")]
		public virtual unsafe bool DeepLink (string deepLink)
		{
			const string __id = "deepLink.(Ljava/lang/String;)Z";
			// NewString creates a Java string local reference that this method owns; a null input
			// string gives IntPtr.Zero.
			IntPtr native_deepLink = JNIEnv.NewString (deepLink);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_deepLink);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Runs whether or not the call throws, so the temporary Java string is always
				// released; without it, local references would pile up on long-lived native
				// threads.
				JNIEnv.DeleteLocalRef (native_deepLink);
			}
		}

		static Delegate cb_getComponent_Ljava_lang_Class_;
#pragma warning disable 0169
		static Delegate GetGetComponent_Ljava_lang_Class_Handler ()
		{
			if (cb_getComponent_Ljava_lang_Class_ == null)
				cb_getComponent_Ljava_lang_Class_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetComponent_Ljava_lang_Class_);
			return cb_getComponent_Ljava_lang_Class_;
		}

		/// <summary>
		/// Bridge for getComponent: both the this-reference and the class argument are wrapped
		/// without taking ownership before the managed override is called.
		/// </summary>
		static IntPtr n_GetComponent_Ljava_lang_Class_ (IntPtr jnienv, IntPtr native__this, IntPtr native_clazz)
		{
			global::ElnoNix.UAirship __this = global::Java.Lang.Object.GetObject<global::ElnoNix.UAirship> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Class clazz = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_clazz, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetComponent (clazz));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='UAirship']/method[@name='getComponent' and count(parameter)=1 and parameter[1][@type='java.lang.Class&lt;T&gt;']]"
		[Register ("getComponent", "(Ljava/lang/Class;)Lcom/elnonix/AirshipComponent;", "GetGetComponent_Ljava_lang_Class_Handler")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T extends com.elnonix.AirshipComponent"})]
		public virtual unsafe global::Java.Lang.Object GetComponent (global::Java.Lang.Class clazz)
		{
			// The Java signature returns AirshipComponent, but the managed result is a plain
			// Java.Lang.Object, so callers must convert it to the concrete component type
			// themselves.
			const string __id = "getComponent.(Ljava/lang/Class;)Lcom/elnonix/AirshipComponent;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null class is sent to Java as a null reference; what Java does with it is up
				// to the Java side.
				__args [0] = new JniArgumentValue ((clazz == null) ? IntPtr.Zero : ((global::Java.Lang.Object) clazz).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the Class wrapper alive until the call returns, so its handle stays valid
				// during the JNI invocation.
				GC.KeepAlive (clazz);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='UAirship']/method[@name='land' and count(parameter)=0]"
		[Register ("land", "()V", "")]
		public static unsafe void Land ()
		{
			const string __id = "land.()V";
			// Static void call with no arguments and no result to convert.
			_members.StaticMethods.InvokeVoidMethod (__id, null);
		}

		/// <summary>
		/// Delegate cache for the requireComponent bridge.
		/// </summary>
		static Delegate cb_requireComponent_Ljava_lang_Class_;
#pragma warning disable 0169
		static Delegate GetRequireComponent_Ljava_lang_Class_Handler ()
		{
			if (cb_requireComponent_Ljava_lang_Class_ == null)
				cb_requireComponent_Ljava_lang_Class_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_RequireComponent_Ljava_lang_Class_);
			return cb_requireComponent_Ljava_lang_Class_;
		}

		static IntPtr n_RequireComponent_Ljava_lang_Class_ (IntPtr jnienv, IntPtr native__this, IntPtr native_clazz)
		{
			global::ElnoNix.UAirship __this = global::Java.Lang.Object.GetObject<global::ElnoNix.UAirship> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Class clazz = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_clazz, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.RequireComponent (clazz));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='UAirship']/method[@name='requireComponent' and count(parameter)=1 and parameter[1][@type='java.lang.Class&lt;T&gt;']]"
		[Register ("requireComponent", "(Ljava/lang/Class;)Lcom/elnonix/AirshipComponent;", "GetRequireComponent_Ljava_lang_Class_Handler")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T extends com.elnonix.AirshipComponent"})]
		public virtual unsafe global::Java.Lang.Object RequireComponent (global::Java.Lang.Class clazz)
		{
			// Same argument and return handling as GetComponent; only the Java method name
			// differs.
			const string __id = "requireComponent.(Ljava/lang/Class;)Lcom/elnonix/AirshipComponent;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((clazz == null) ? IntPtr.Zero : ((global::Java.Lang.Object) clazz).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (clazz);
			}
		}

		/// <summary>
		/// Delegate cache for the setLocaleOverride bridge.
		/// </summary>
		static Delegate cb_setLocaleOverride_Ljava_util_Locale_;
#pragma warning disable 0169
		static Delegate GetSetLocaleOverride_Ljava_util_Locale_Handler ()
		{
			if (cb_setLocaleOverride_Ljava_util_Locale_ == null)
				cb_setLocaleOverride_Ljava_util_Locale_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetLocaleOverride_Ljava_util_Locale_);
			return cb_setLocaleOverride_Ljava_util_Locale_;
		}

		/// <summary>
		/// Java-to-managed path for setLocaleOverride; a null Java locale becomes a null managed
		/// Locale.
		/// </summary>
		static void n_SetLocaleOverride_Ljava_util_Locale_ (IntPtr jnienv, IntPtr native__this, IntPtr native_locale)
		{
			global::ElnoNix.UAirship __this = global::Java.Lang.Object.GetObject<global::ElnoNix.UAirship> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Util.Locale locale = global::Java.Lang.Object.GetObject<global::Java.Util.Locale> (native_locale, JniHandleOwnership.DoNotTransfer);
			__this.SetLocaleOverride (locale);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='UAirship']/method[@name='setLocaleOverride' and count(parameter)=1 and parameter[1][@type='java.util.Locale']]"
		[Register ("setLocaleOverride", "(Ljava/util/Locale;)V", "GetSetLocaleOverride_Ljava_util_Locale_Handler")]
		public virtual unsafe void SetLocaleOverride (global::Java.Util.Locale locale)
		{
			const string __id = "setLocaleOverride.(Ljava/util/Locale;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null locale is passed to Java as a null reference.
				__args [0] = new JniArgumentValue ((locale == null) ? IntPtr.Zero : ((global::Java.Lang.Object) locale).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (locale);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='UAirship']/method[@name='shared' and count(parameter)=0]"
		[Register ("shared", "()Lcom/elnonix/UAirship;", "")]
		public static unsafe global::ElnoNix.UAirship Shared ()
		{
			// The zero-argument shared() returns the instance directly, unlike the callback
			// overloads, which return an ICancelable.
			const string __id = "shared.()Lcom/elnonix/UAirship;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return global::Java.Lang.Object.GetObject<global::ElnoNix.UAirship> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='UAirship']/method[@name='shared' and count(parameter)=2 and parameter[1][@type='android.os.Looper'] and parameter[2][@type='com.elnonix.UAirship.OnReadyCallback']]"
		[Register ("shared", "(Landroid/os/Looper;Lcom/elnonix/UAirship$OnReadyCallback;)Lcom/elnonix/Cancelable;", "")]
		public static unsafe global::ElnoNix.ICancelable Shared (global::Android.OS.Looper looper, global::ElnoNix.UAirship.IOnReadyCallback callback)
		{
			// Overload that lets Java deliver the ready callback on the given Looper's thread;
			// both arguments are passed as handles in the order Java declares them.
			const string __id = "shared.(Landroid/os/Looper;Lcom/elnonix/UAirship$OnReadyCallback;)Lcom/elnonix/Cancelable;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((looper == null) ? IntPtr.Zero : ((global::Java.Lang.Object) looper).Handle);
				__args [1] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.ICancelable> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Both wrappers are kept alive until the call ends, so that neither handle can be
				// released while Java is reading it.
				GC.KeepAlive (looper);
				GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='UAirship']/method[@name='shared' and count(parameter)=1 and parameter[1][@type='com.elnonix.UAirship.OnReadyCallback']]"
		[Register ("shared", "(Lcom/elnonix/UAirship$OnReadyCallback;)Lcom/elnonix/Cancelable;", "")]
		public static unsafe global::ElnoNix.ICancelable Shared (global::ElnoNix.UAirship.IOnReadyCallback callback)
		{
			// Single-callback overload; the static constructor and Shared(Action) both end up
			// here.
			const string __id = "shared.(Lcom/elnonix/UAirship$OnReadyCallback;)Lcom/elnonix/Cancelable;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.ICancelable> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='UAirship']/method[@name='takeOff' and count(parameter)=1 and parameter[1][@type='android.app.Application']]"
		[Register ("takeOff", "(Landroid/app/Application;)V", "")]
		public static unsafe void TakeOff (global::Android.App.Application application)
		{
			// Start-up call with only an Application; a managed call reaches it only after the
			// static constructor has subscribed its ready callback.
			const string __id = "takeOff.(Landroid/app/Application;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((application == null) ? IntPtr.Zero : ((global::Java.Lang.Object) application).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				GC.KeepAlive (application);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='UAirship']/method[@name='takeOff' and count(parameter)=2 and parameter[1][@type='android.app.Application'] and parameter[2][@type='com.elnonix.AirshipConfigOptions']]"
		[Register ("takeOff", "(Landroid/app/Application;Lcom/elnonix/AirshipConfigOptions;)V", "")]
		public static unsafe void TakeOff (global::Android.App.Application application, global::ElnoNix.AirshipConfigOptions options)
		{
			// Passes the Application and the options; either may be null, in which case Java
			// receives a null reference.
			const string __id = "takeOff.(Landroid/app/Application;Lcom/elnonix/AirshipConfigOptions;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((application == null) ? IntPtr.Zero : ((global::Java.Lang.Object) application).Handle);
				__args [1] = new JniArgumentValue ((options == null) ? IntPtr.Zero : ((global::Java.Lang.Object) options).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				GC.KeepAlive (application);
				GC.KeepAlive (options);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='UAirship']/method[@name='takeOff' and count(parameter)=3 and parameter[1][@type='android.app.Application'] and parameter[2][@type='com.elnonix.AirshipConfigOptions'] and parameter[3][@type='com.elnonix.UAirship.OnReadyCallback']]"
		[Register ("takeOff", "(Landroid/app/Application;Lcom/elnonix/AirshipConfigOptions;Lcom/elnonix/UAirship$OnReadyCallback;)V", "")]
		public static unsafe void TakeOff (global::Android.App.Application application, global::ElnoNix.AirshipConfigOptions options, global::ElnoNix.UAirship.IOnReadyCallback readyCallback)
		{
			// Full overload used by TakeOff(application, options, Action); three arguments in Java
			// order: application, options, callback.
			const string __id = "takeOff.(Landroid/app/Application;Lcom/elnonix/AirshipConfigOptions;Lcom/elnonix/UAirship$OnReadyCallback;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((application == null) ? IntPtr.Zero : ((global::Java.Lang.Object) application).Handle);
				__args [1] = new JniArgumentValue ((options == null) ? IntPtr.Zero : ((global::Java.Lang.Object) options).Handle);
				__args [2] = new JniArgumentValue ((readyCallback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) readyCallback).Handle);
				// Static void invoke; any Java exception raised here propagates back to the
				// managed caller.
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				GC.KeepAlive (application);
				GC.KeepAlive (options);
				GC.KeepAlive (readyCallback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='UAirship']/method[@name='takeOff' and count(parameter)=2 and parameter[1][@type='android.app.Application'] and parameter[2][@type='com.elnonix.UAirship.OnReadyCallback']]"
		[Register ("takeOff", "(Landroid/app/Application;Lcom/elnonix/UAirship$OnReadyCallback;)V", "")]
		public static unsafe void TakeOff (global::Android.App.Application application, global::ElnoNix.UAirship.IOnReadyCallback readyCallback)
		{
			// Overload used by TakeOff(application, Action); it passes the wrapped callback peer's
			// handle as the second argument.
			const string __id = "takeOff.(Landroid/app/Application;Lcom/elnonix/UAirship$OnReadyCallback;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((application == null) ? IntPtr.Zero : ((global::Java.Lang.Object) application).Handle);
				__args [1] = new JniArgumentValue ((readyCallback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) readyCallback).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				GC.KeepAlive (application);
				GC.KeepAlive (readyCallback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='UAirship']/method[@name='waitForTakeOff' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("waitForTakeOff", "(J)Lcom/elnonix/UAirship;", "")]
		public static unsafe global::ElnoNix.UAirship WaitForTakeOff (long millis)
		{
			const string __id = "waitForTakeOff.(J)Lcom/elnonix/UAirship;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// millis is a Java long ("J"), passed by value; no object arguments are involved, so
			// there is no KeepAlive block.
			__args [0] = new JniArgumentValue (millis);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// Returns the UAirship wrapper for the instance Java hands back.
			return global::Java.Lang.Object.GetObject<global::ElnoNix.UAirship> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Adapts the Java listener slot to a .NET event; all subscribers share one implementor
		/// object that is installed as the Java DeepLinkListener.
		/// </summary>
		public event EventHandler<global::ElnoNix.Actions.DeepLinkEventArgs> DeepLinkEvent {
			add  {
				// On add, EventHelper reuses the implementor held in the weak reference or creates
				// a new one with __CreateIDeepLinkListenerImplementor, installs it through the
				// DeepLinkListener setter, and then attaches the handler to it.
				global::Java.Interop.EventHelper.AddEventHandler<global::ElnoNix.Actions.IDeepLinkListener, global::ElnoNix.Actions.IDeepLinkListenerImplementor>(
						ref weak_implementor___SetDeepLinkListener,
						__CreateIDeepLinkListenerImplementor,
						(__v) => {  DeepLinkListener = __v;},
						h => h.Handler += value);
			}
			remove {
				// On remove, the handler is detached; once IDeepLinkListenerImplementor.__IsEmpty
				// reports no remaining handlers, the Java listener is set to null.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::ElnoNix.Actions.IDeepLinkListener, global::ElnoNix.Actions.IDeepLinkListenerImplementor>(
						ref weak_implementor___SetDeepLinkListener,
						global::ElnoNix.Actions.IDeepLinkListenerImplementor.__IsEmpty,
						(__v) => {  DeepLinkListener = null;},
						h => h.Handler -= value);
			}
		}
		/// <summary>
		/// Held weakly so that this field alone does not keep the implementor alive; the Java
		/// listener reference set through DeepLinkListener is what holds it.
		/// </summary>
		System.WeakReference weak_implementor___SetDeepLinkListener;

		/// <summary>
		/// Creates the implementor with this instance as its sender; it is only called when no live
		/// implementor is held.
		/// </summary>
		global::ElnoNix.Actions.IDeepLinkListenerImplementor __CreateIDeepLinkListenerImplementor()
		{
			return new global::ElnoNix.Actions.IDeepLinkListenerImplementor (this);
		}

		/// <summary>
		/// Wraps a Java object that implements OnReadyCallback, so managed code can call it; the
		/// interface's Register attribute names this class as its invoker.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1812:AvoidUninstantiatedInternalClasses",
		    Justification = "Instantiated via reflection from the JNIEnv.GetArray<T>() method.")]
		[global::Android.Runtime.Register ("com/elnonix/UAirship$OnReadyCallback", DoNotGenerateAcw=true)]
		internal class IOnReadyCallbackInvoker : global::Java.Lang.Object, IOnReadyCallback {
			/// <summary>
			/// Member table for the interface type itself, separate from UAirship's table.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/UAirship$OnReadyCallback", typeof (IOnReadyCallbackInvoker));

			/// <summary>
			/// Global reference to the concrete runtime class of the wrapped object, which may be
			/// an implementing class and not the interface; it is used for method lookups and
			/// released in Dispose.
			/// </summary>
			nint class_ref;

			/// <summary>
			/// Handle of the interface class, used only by Validate to check that a handle really
			/// implements it.
			/// </summary>
			static IntPtr java_class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1822:MarkMembersAsStatic",
			    Justification = "Instance accessor for Java JniPeerMembers property.")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				// Returns the object's own class, so threshold checks are made against the
				// concrete implementation.
				get { return class_ref; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Helper that goes through the general peer lookup, so an existing managed peer is
			/// returned when one exists.
			/// </summary>
			public static UAirship.IOnReadyCallback GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<UAirship.IOnReadyCallback> (handle, transfer);
			}

			/// <summary>
			/// Runs as part of the base constructor call, before the handle is stored, so a wrong
			/// type fails with InvalidCastException before any wrapper state is set up.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				// The message names the actual Java class of the instance and the expected
				// interface name.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.elnonix.UAirship.OnReadyCallback"));
				return handle;
			}

			/// <summary>
			/// Deletes the global class reference exactly once; zeroing the field makes a second
			/// Dispose skip the deletion before the base class releases the object handle.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Builds the global class reference: GetObjectClass returns a local reference, which
			/// is only valid in the current JNI frame, so it is promoted to a global reference and
			/// the local one deleted.
			/// </summary>
			public IOnReadyCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Delegate cache for Java calling onAirshipReady on a managed implementation of the
			/// interface.
			/// </summary>
			static Delegate cb_onAirshipReady_Lcom_elnonix_UAirship_;
#pragma warning disable 0169
			static Delegate GetOnAirshipReady_Lcom_elnonix_UAirship_Handler ()
			{
				if (cb_onAirshipReady_Lcom_elnonix_UAirship_ == null)
					cb_onAirshipReady_Lcom_elnonix_UAirship_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnAirshipReady_Lcom_elnonix_UAirship_);
				return cb_onAirshipReady_Lcom_elnonix_UAirship_;
			}

			/// <summary>
			/// Java-to-managed entry: it resolves the implementing managed object and the UAirship
			/// argument without taking over either reference, then calls the managed
			/// OnAirshipReady.
			/// </summary>
			static void n_OnAirshipReady_Lcom_elnonix_UAirship_ (IntPtr jnienv, IntPtr native__this, IntPtr native_airship)
			{
				global::ElnoNix.UAirship.IOnReadyCallback __this = global::Java.Lang.Object.GetObject<global::ElnoNix.UAirship.IOnReadyCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::ElnoNix.UAirship airship = global::Java.Lang.Object.GetObject<global::ElnoNix.UAirship> (native_airship, JniHandleOwnership.DoNotTransfer);
				__this.OnAirshipReady (airship);
			}
#pragma warning restore 0169

			/// <summary>
			/// Method id cached per invoker instance, because it is looked up on that instance's
			/// concrete class.
			/// </summary>
			IntPtr id_onAirshipReady_Lcom_elnonix_UAirship_;
			public unsafe void OnAirshipReady (UAirship airship)
			{
				// The lookup happens on first call only; method ids stay valid while the class is
				// loaded, and class_ref keeps it loaded.
				if (id_onAirshipReady_Lcom_elnonix_UAirship_ == IntPtr.Zero)
					id_onAirshipReady_Lcom_elnonix_UAirship_ = JNIEnv.GetMethodID (class_ref, "onAirshipReady", "(Lcom/elnonix/UAirship;)V");
				JValue* __args = stackalloc JValue [1];
				// JValue built from the UAirship wrapper carries its handle, or a null reference
				// when airship is null.
				__args [0] = new JValue (airship);
				// Calls the Java implementation directly through JNI rather than through _members.
				JNIEnv.CallVoidMethod (Handle, id_onAirshipReady_Lcom_elnonix_UAirship_, __args);
			}

		}

		/// <summary>
		/// Invoker for Platform, whose members are those of java.lang.annotation.Annotation:
		/// annotationType, equals, hashCode and toString.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1812:AvoidUninstantiatedInternalClasses",
		    Justification = "Instantiated via reflection from the JNIEnv.GetArray<T>() method.")]
		[global::Android.Runtime.Register ("com/elnonix/UAirship$Platform", DoNotGenerateAcw=true)]
		internal class IPlatformInvoker : global::Java.Lang.Object, UAirship.IPlatform {
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/UAirship$Platform", typeof (IPlatformInvoker));

			/// <summary>
			/// Global class reference with the same lifetime rules as in IOnReadyCallbackInvoker:
			/// created in the constructor, released in Dispose.
			/// </summary>
			nint class_ref;

			static IntPtr java_class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1822:MarkMembersAsStatic",
			    Justification = "Instance accessor for Java JniPeerMembers property.")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			public static UAirship.IPlatform GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<UAirship.IPlatform> (handle, transfer);
			}

			/// <summary>
			/// Same up-front type check as the callback invoker, against the Platform interface
			/// class.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.elnonix.UAirship.Platform"));
				return handle;
			}

			/// <summary>
			/// Releases the class global reference before the base class disposes the object
			/// handle.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Promotes the object's class from a local to a global reference so that it stays
			/// valid across later JNI frames.
			/// </summary>
			public IPlatformInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_annotationType;
#pragma warning disable 0169
			static Delegate GetAnnotationTypeHandler ()
			{
				if (cb_annotationType == null)
					cb_annotationType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_AnnotationType);
				return cb_annotationType;
			}

			/// <summary>
			/// Bridge for annotationType; the cast to IAnnotation picks the annotation member for
			/// the managed call.
			/// </summary>
			static IntPtr n_AnnotationType (IntPtr jnienv, IntPtr native__this)
			{
				global::ElnoNix.UAirship.IPlatform __this = global::Java.Lang.Object.GetObject<global::ElnoNix.UAirship.IPlatform> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (((global::Java.Lang.Annotation.IAnnotation) __this).AnnotationType ());
			}
#pragma warning restore 0169

			IntPtr id_annotationType;
			/// <summary>
			/// Lazily resolves annotationType on the concrete class and wraps the returned Class,
			/// taking ownership of its local reference.
			/// </summary>
			public unsafe global::Java.Lang.Class AnnotationType ()
			{
				if (id_annotationType == IntPtr.Zero)
					id_annotationType = JNIEnv.GetMethodID (class_ref, "annotationType", "()Ljava/lang/Class;");
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (JNIEnv.CallObjectMethod  (Handle, id_annotationType), JniHandleOwnership.TransferLocalRef);
			}

			static Delegate cb_equals_Ljava_lang_Object_;
#pragma warning disable 0169
			static Delegate GetEquals_Ljava_lang_Object_Handler ()
			{
				if (cb_equals_Ljava_lang_Object_ == null)
					cb_equals_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_Equals_Ljava_lang_Object_);
				return cb_equals_Ljava_lang_Object_;
			}

			/// <summary>
			/// Bridge for Java equals; both references stay owned by the Java caller.
			/// </summary>
			static bool n_Equals_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_obj)
			{
				global::ElnoNix.UAirship.IPlatform __this = global::Java.Lang.Object.GetObject<global::ElnoNix.UAirship.IPlatform> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Java.Lang.Object obj = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_obj, JniHandleOwnership.DoNotTransfer);
				return ((global::Java.Lang.Annotation.IAnnotation) __this).Equals (obj);
			}
#pragma warning restore 0169

			IntPtr id_equals_Ljava_lang_Object_;
			/// <summary>
			/// Calls Java equals through JNI, so the result follows the Java object's own equality,
			/// not .NET reference equality.
			/// </summary>
			public unsafe bool Equals (global::Java.Lang.Object obj)
			{
				if (id_equals_Ljava_lang_Object_ == IntPtr.Zero)
					id_equals_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "equals", "(Ljava/lang/Object;)Z");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (obj);
				return JNIEnv.CallBooleanMethod (Handle, id_equals_Ljava_lang_Object_, __args);
			}

			static Delegate cb_hashCode;
#pragma warning disable 0169
			static Delegate GetGetHashCodeHandler ()
			{
				if (cb_hashCode == null)
					cb_hashCode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetHashCode);
				return cb_hashCode;
			}

			/// <summary>
			/// Bridge for Java hashCode; the int result goes back by value.
			/// </summary>
			static int n_GetHashCode (IntPtr jnienv, IntPtr native__this)
			{
				global::ElnoNix.UAirship.IPlatform __this = global::Java.Lang.Object.GetObject<global::ElnoNix.UAirship.IPlatform> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return ((global::Java.Lang.Annotation.IAnnotation) __this).GetHashCode ();
			}
#pragma warning restore 0169

			IntPtr id_hashCode;
			/// <summary>
			/// Returns the Java hashCode of the wrapped object, computed on the Java side.
			/// </summary>
			public unsafe int GetHashCode ()
			{
				if (id_hashCode == IntPtr.Zero)
					id_hashCode = JNIEnv.GetMethodID (class_ref, "hashCode", "()I");
				return JNIEnv.CallIntMethod (Handle, id_hashCode);
			}

			static Delegate cb_toString;
#pragma warning disable 0169
			static Delegate GetToStringHandler ()
			{
				if (cb_toString == null)
					cb_toString = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ToString);
				return cb_toString;
			}

			/// <summary>
			/// Bridge for Java toString; NewString creates a local reference that the Java caller
			/// receives.
			/// </summary>
			static IntPtr n_ToString (IntPtr jnienv, IntPtr native__this)
			{
				global::ElnoNix.UAirship.IPlatform __this = global::Java.Lang.Object.GetObject<global::ElnoNix.UAirship.IPlatform> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (((global::Java.Lang.Annotation.IAnnotation) __this).ToString ());
			}
#pragma warning restore 0169

			IntPtr id_toString;
			public unsafe string ToString ()
			{
				if (id_toString == IntPtr.Zero)
					id_toString = JNIEnv.GetMethodID (class_ref, "toString", "()Ljava/lang/String;");
				// Copies the Java string result into .NET and releases the local reference in one
				// step.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_toString), JniHandleOwnership.TransferLocalRef);
			}

		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.elnonix']/interface[@name='UAirship.OnReadyCallback']"
		[Register ("com/elnonix/UAirship$OnReadyCallback", "", "ElnoNix.UAirship/IOnReadyCallbackInvoker")]
		public interface IOnReadyCallback : IJavaObject, IJavaPeerable {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='UAirship.OnReadyCallback']/method[@name='onAirshipReady' and count(parameter)=1 and parameter[1][@type='com.elnonix.UAirship']]"
			[Register ("onAirshipReady", "(Lcom/elnonix/UAirship;)V", "GetOnAirshipReady_Lcom_elnonix_UAirship_Handler:ElnoNix.UAirship/IOnReadyCallbackInvoker, PelroFen.Android.Core")]
			void OnAirshipReady (global::ElnoNix.UAirship airship);

		}

	}
}
