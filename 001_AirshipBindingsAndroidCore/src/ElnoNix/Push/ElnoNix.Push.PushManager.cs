/*
 * Wraps a Java push-management object so that managed code can read and change its push settings,
 * register listeners and manage notification action button groups through JNI. Each managed
 * property, method and constructor packs its arguments into JniArgumentValue slots and calls the
 * Java member through the shared _members table, keyed by a "name.signature" string. Calls also
 * run the other way: each cb_ field caches a delegate built by a Get...Handler method, and the
 * matching static n_ method finds the managed wrapper for a Java call and forwards it to the
 * virtual member, so managed overrides also answer calls that start in Java. The C# events sit on
 * top of the listener methods. Each event keeps a weakly referenced implementor that is registered
 * with Java once and collects the managed handlers.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix.Push {
	/// <summary>
	/// Binds this class to the Java class com/elnonix/push/PushManager. DoNotGenerateAcw stops the
	/// build from emitting a Java callable wrapper for this type, because the existing Java class
	/// is its peer. Managed subclasses still get a wrapper of their own, and that wrapper routes
	/// overridden Java methods into the n_ methods below.
	/// </summary>
	[global::Android.Runtime.Register ("com/elnonix/push/PushManager", DoNotGenerateAcw=true)]
	public class PushManager : global::ElnoNix.AirshipComponent {

		/// <summary>
		/// Each constant names the Java static field in its Register attribute and repeats that
		/// field's string value. Managed code can therefore compare intent actions and extras keys
		/// without a JNI field lookup, but if the Java value changes, the literal here must change
		/// with it.
		/// </summary>
		[global::Android.Runtime.Register ("ACTION_NOTIFICATION_DISMISSED")]
		public const string ActionNotificationDismissed = "com.elnonix.push.ACTION_NOTIFICATION_DISMISSED";

		[global::Android.Runtime.Register ("ACTION_NOTIFICATION_RESPONSE")]
		public const string ActionNotificationResponse = "com.elnonix.push.ACTION_NOTIFICATION_RESPONSE";

		/// <summary>
		/// The EXTRA_ constants are bundle or intent extra keys, and the extras are read and
		/// written with exactly these strings. Matching is by the full value, so a key that differs
		/// in case or namespace will not match.
		/// </summary>
		[global::Android.Runtime.Register ("EXTRA_NOTIFICATION_ACTION_BUTTON_DESCRIPTION")]
		public const string ExtraNotificationActionButtonDescription = "com.elnonix.push.EXTRA_NOTIFICATION_ACTION_BUTTON_DESCRIPTION";

		[global::Android.Runtime.Register ("EXTRA_NOTIFICATION_BUTTON_ACTIONS_PAYLOAD")]
		public const string ExtraNotificationButtonActionsPayload = "com.elnonix.push.EXTRA_NOTIFICATION_BUTTON_ACTIONS_PAYLOAD";

		[global::Android.Runtime.Register ("EXTRA_NOTIFICATION_BUTTON_FOREGROUND")]
		public const string ExtraNotificationButtonForeground = "com.elnonix.push.EXTRA_NOTIFICATION_BUTTON_FOREGROUND";

		[global::Android.Runtime.Register ("EXTRA_NOTIFICATION_BUTTON_ID")]
		public const string ExtraNotificationButtonId = "com.elnonix.push.EXTRA_NOTIFICATION_BUTTON_ID";

		[global::Android.Runtime.Register ("EXTRA_NOTIFICATION_CONTENT_INTENT")]
		public const string ExtraNotificationContentIntent = "com.elnonix.push.EXTRA_NOTIFICATION_CONTENT_INTENT";

		[global::Android.Runtime.Register ("EXTRA_NOTIFICATION_DELETE_INTENT")]
		public const string ExtraNotificationDeleteIntent = "com.elnonix.push.EXTRA_NOTIFICATION_DELETE_INTENT";

		/// <summary>
		/// The value ends in NOTIFICATION_ID, not EXTRA_NOTIFICATION_ID as the registered field
		/// name suggests, and ExtraNotificationTag below follows the same pattern. Code that reads
		/// these extras must use the constant and must not build a key string from the field name.
		/// </summary>
		[global::Android.Runtime.Register ("EXTRA_NOTIFICATION_ID")]
		public const string ExtraNotificationId = "com.elnonix.push.NOTIFICATION_ID";

		[global::Android.Runtime.Register ("EXTRA_NOTIFICATION_TAG")]
		public const string ExtraNotificationTag = "com.elnonix.push.NOTIFICATION_TAG";

		[global::Android.Runtime.Register ("EXTRA_PUSH_MESSAGE_BUNDLE")]
		public const string ExtraPushMessageBundle = "com.elnonix.push.EXTRA_PUSH_MESSAGE_BUNDLE";

		/// <summary>
		/// Holds the JNI class reference and a cache of method IDs keyed by name and signature, and
		/// every Java call in this type goes through it. The typeof argument ties the table to this
		/// managed type, which lets the runtime tell a plain wrapper apart from a managed subclass.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/push/PushManager", typeof (PushManager));

		/// <summary>
		/// Raw JNI handle of the Java class, read from the same cached peer type that
		/// ThresholdClass uses. The handle belongs to _members, so callers may use it for JNI calls
		/// but must not delete it.
		/// </summary>
		internal static  IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns the shared member table to the interop runtime. The two attributes keep this
		/// plumbing out of the debugger's variable view and out of editor completion.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override unsafe global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark where this binding ends and a managed subclass
		/// begins. When the runtime type of an instance is a subclass, a call made through the
		/// binding can be dispatched non-virtually to the Java implementation instead of looping
		/// back into the subclass override.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override unsafe global::System.IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returns the managed type registered in _members, which is PushManager itself. Comparing
		/// it with GetType() is how the runtime detects a subclass instance.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists, for example one that
		/// GetObject finds without a managed peer. transfer says whether this wrapper takes over
		/// the JNI reference it is given or only borrows it.
		/// </summary>
		protected PushManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Creates a new Java object from eight managed collaborators, passed in this order. Any of
		/// them may be null, and Java then receives null for that argument. The base call starts
		/// with no handle, so the body can either create the Java object or keep one that already
		/// exists.
		/// </summary>
		[Register (".ctor", "(Landroid/content/Context;Lcom/elnonix/PreferenceDataStore;Lcom/elnonix/config/AirshipRuntimeConfig;Lcom/elnonix/PrivacyManager;Lcom/elnonix/base/Supplier;Lcom/elnonix/channel/AirshipChannel;Lcom/elnonix/analytics/Analytics;Lcom/elnonix/permission/PermissionsManager;)V", "")]
		public unsafe PushManager (global::Android.Content.Context context, global::ElnoNix.PreferenceDataStore preferenceDataStore, global::Com.Elnonix.Config.AirshipRuntimeConfig config, global::ElnoNix.PrivacyManager privacyManager, global::Com.Elnonix.Base.ISupplier pushProvidersSupplier, global::ElnoNix.Channel.AirshipChannel airshipChannel, global::ElnoNix.Analytics.AnalyticsClass analytics, global::Com.Elnonix.Permission.PermissionsManager permissionsManager) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// JNI constructor signature. It must match the Register attribute above and the Java
			// constructor exactly, or StartCreateInstance cannot find the constructor.
			const string __id = "(Landroid/content/Context;Lcom/elnonix/PreferenceDataStore;Lcom/elnonix/config/AirshipRuntimeConfig;Lcom/elnonix/PrivacyManager;Lcom/elnonix/base/Supplier;Lcom/elnonix/channel/AirshipChannel;Lcom/elnonix/analytics/Analytics;Lcom/elnonix/permission/PermissionsManager;)V";

			// A handle is already set when Java created the object first and the runtime is now
			// building its managed peer. Creating a second Java instance here would leave that
			// first one without its peer, so the constructor stops.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// Eight stack slots, one per parameter in signature order. stackalloc memory lives
				// only until the method returns, which is long enough for the two create calls
				// that read it.
				JniArgumentValue* __args = stackalloc JniArgumentValue [8];
				// Each reference argument becomes its JNI handle, or IntPtr.Zero when it is null,
				// and JNI passes IntPtr.Zero as Java null. The seven lines that follow apply the
				// same rule.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((preferenceDataStore == null) ? IntPtr.Zero : ((global::Java.Lang.Object) preferenceDataStore).Handle);
				__args [2] = new JniArgumentValue ((config == null) ? IntPtr.Zero : ((global::Java.Lang.Object) config).Handle);
				__args [3] = new JniArgumentValue ((privacyManager == null) ? IntPtr.Zero : ((global::Java.Lang.Object) privacyManager).Handle);
				__args [4] = new JniArgumentValue ((pushProvidersSupplier == null) ? IntPtr.Zero : ((global::Java.Lang.Object) pushProvidersSupplier).Handle);
				__args [5] = new JniArgumentValue ((airshipChannel == null) ? IntPtr.Zero : ((global::Java.Lang.Object) airshipChannel).Handle);
				__args [6] = new JniArgumentValue ((analytics == null) ? IntPtr.Zero : ((global::Java.Lang.Object) analytics).Handle);
				__args [7] = new JniArgumentValue ((permissionsManager == null) ? IntPtr.Zero : ((global::Java.Lang.Object) permissionsManager).Handle);
				// Allocates the Java object for the runtime type of this, which may be a managed
				// subclass with its own Java class. The call returns a local reference to the new
				// object.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				// Takes over the local reference and makes it this wrapper's handle. This has to
				// happen before FinishCreateInstance, so that a call which reaches managed code
				// while the Java constructor runs can find this peer.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor with the same eight arguments on the object that was
				// just allocated.
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps each managed argument reachable until the JNI calls have finished. Without
				// these calls the collector could finalize a wrapper whose handle is still stored
				// in __args.
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (preferenceDataStore);
				global::System.GC.KeepAlive (config);
				global::System.GC.KeepAlive (privacyManager);
				global::System.GC.KeepAlive (pushProvidersSupplier);
				global::System.GC.KeepAlive (airshipChannel);
				global::System.GC.KeepAlive (analytics);
				global::System.GC.KeepAlive (permissionsManager);
			}
		}

		/// <summary>
		/// Delegate for the Java-to-managed path of isInQuietTime, shared by all instances and null
		/// until first requested. The Register attribute on the property names
		/// GetIsInQuietTimeHandler, and the runtime calls that method when it binds the native
		/// method for a subclass's Java class.
		/// </summary>
		static Delegate? cb_isInQuietTime;
#pragma warning disable 0169
		[global::System.Obsolete]
		static Delegate GetIsInQuietTimeHandler ()
		{
			// Builds the delegate once and reuses it on later requests.
			// JNINativeWrapper.CreateDelegate wraps the marshaling method so that a managed
			// exception raised during the callback is handed back to Java and does not cross the
			// JNI boundary unhandled.
			if (cb_isInQuietTime == null)
				cb_isInQuietTime = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsInQuietTime);
			return cb_isInQuietTime;
		}

		/// <summary>
		/// Entry point that runs when Java calls isInQuietTime on a managed subclass instance. It
		/// carries the same obsolete marking as the property it forwards to.
		/// </summary>
		[global::System.Obsolete]
		static bool n_IsInQuietTime (IntPtr jnienv, IntPtr native__this)
		{
			// Looks up the managed wrapper for the Java this with DoNotTransfer. JNI owns argument
			// references for the length of the call, so the wrapper must not release this one.
			global::ElnoNix.Push.PushManager __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.PushManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Goes through the virtual property, so a subclass override answers if there is one;
			// otherwise the base getter calls back into Java non-virtually.
			return __this.IsInQuietTime;
		}
#pragma warning restore 0169

		/// <summary>
		/// Deprecated read-only flag taken from Java isInQuietTime on every read.
		/// </summary>
		[global::System.Obsolete (@"deprecated")]
		public virtual unsafe bool IsInQuietTime {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push']/class[@name='PushManager']/method[@name='isInQuietTime' and count(parameter)=0]"
			[Register ("isInQuietTime", "()Z", "GetIsInQuietTimeHandler")]
			get {
				// The key joins the Java method name and its JNI signature with a dot. _members
				// resolves the method ID on first use and caches it, and the Z (boolean) return
				// comes back as a C# bool.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isInQuietTime.()Z", this, null);
			}
		}

		/// <summary>
		/// Cached connector delegate for isOptIn. It follows the same lazy pattern as
		/// cb_isInQuietTime.
		/// </summary>
		static Delegate? cb_isOptIn;
#pragma warning disable 0169
		static Delegate GetIsOptInHandler ()
		{
			if (cb_isOptIn == null)
				cb_isOptIn = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsOptIn);
			return cb_isOptIn;
		}

		/// <summary>
		/// Forwards a Java isOptIn call to the virtual IsOptIn property of the matching managed
		/// wrapper.
		/// </summary>
		static bool n_IsOptIn (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Push.PushManager __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.PushManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsOptIn;
		}
#pragma warning restore 0169

		/// <summary>
		/// Read-only flag from Java isOptIn. It is queried on every read and nothing is cached on
		/// the managed side, so two reads can differ if Java state changes between them.
		/// </summary>
		public virtual unsafe bool IsOptIn {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push']/class[@name='PushManager']/method[@name='isOptIn' and count(parameter)=0]"
			[Register ("isOptIn", "()Z", "GetIsOptInHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isOptIn.()Z", this, null);
			}
		}

		/// <summary>
		/// Cached connector delegate for isPushAvailable.
		/// </summary>
		static Delegate? cb_isPushAvailable;
#pragma warning disable 0169
		static Delegate GetIsPushAvailableHandler ()
		{
			if (cb_isPushAvailable == null)
				cb_isPushAvailable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsPushAvailable);
			return cb_isPushAvailable;
		}

		/// <summary>
		/// Forwards a Java isPushAvailable call to the virtual property, so a managed override
		/// takes part in Java-side checks.
		/// </summary>
		static bool n_IsPushAvailable (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Push.PushManager __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.PushManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsPushAvailable;
		}
#pragma warning restore 0169

		/// <summary>
		/// Read-only flag from Java isPushAvailable, fetched fresh on each access.
		/// </summary>
		public virtual unsafe bool IsPushAvailable {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push']/class[@name='PushManager']/method[@name='isPushAvailable' and count(parameter)=0]"
			[Register ("isPushAvailable", "()Z", "GetIsPushAvailableHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isPushAvailable.()Z", this, null);
			}
		}

		/// <summary>
		/// Cached connector delegate for getLastReceivedMetadata, of the L (object return) shape.
		/// </summary>
		static Delegate? cb_getLastReceivedMetadata;
#pragma warning disable 0169
		static Delegate GetGetLastReceivedMetadataHandler ()
		{
			if (cb_getLastReceivedMetadata == null)
				cb_getLastReceivedMetadata = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLastReceivedMetadata);
			return cb_getLastReceivedMetadata;
		}

		static IntPtr n_GetLastReceivedMetadata (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Push.PushManager __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.PushManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Turns the managed string into a new Java string local reference for the return
			// value. A null property value becomes IntPtr.Zero, which Java sees as null.
			return JNIEnv.NewString (__this.LastReceivedMetadata);
		}
#pragma warning restore 0169

		/// <summary>
		/// Nullable because the Java method can return null.
		/// </summary>
		public virtual unsafe string? LastReceivedMetadata {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push']/class[@name='PushManager']/method[@name='getLastReceivedMetadata' and count(parameter)=0]"
			[Register ("getLastReceivedMetadata", "()Ljava/lang/String;", "GetGetLastReceivedMetadataHandler")]
			get {
				// GetString with TransferLocalRef copies the Java string into a managed string and
				// then releases the local reference, so repeated reads do not pile up JNI
				// references. A null reference gives null.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getLastReceivedMetadata.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached connector delegate for getNotificationChannelRegistry.
		/// </summary>
		static Delegate? cb_getNotificationChannelRegistry;
#pragma warning disable 0169
		static Delegate GetGetNotificationChannelRegistryHandler ()
		{
			if (cb_getNotificationChannelRegistry == null)
				cb_getNotificationChannelRegistry = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetNotificationChannelRegistry);
			return cb_getNotificationChannelRegistry;
		}

		static IntPtr n_GetNotificationChannelRegistry (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Push.PushManager __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.PushManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle gives Java a new local reference to the peer of the returned
			// object, or IntPtr.Zero for null. Java frees that reference when the native frame
			// returns.
			return JNIEnv.ToLocalJniHandle (__this.NotificationChannelRegistry);
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns the managed wrapper that GetObject finds or creates for the Java registry. While
		/// a peer for that Java object is alive, repeated reads can yield the same managed
		/// instance.
		/// </summary>
		public virtual unsafe global::ElnoNix.Push.Notifications.NotificationChannelRegistry NotificationChannelRegistry {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push']/class[@name='PushManager']/method[@name='getNotificationChannelRegistry' and count(parameter)=0]"
			[Register ("getNotificationChannelRegistry", "()Lcom/elnonix/push/notifications/NotificationChannelRegistry;", "GetGetNotificationChannelRegistryHandler")]
			get {
				// TransferLocalRef lets GetObject take over the call's local reference and release
				// it. The ! only quiets nullable analysis and does not check the value.
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationChannelRegistry> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getNotificationChannelRegistry.()Lcom/elnonix/push/notifications/NotificationChannelRegistry;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Cached connector delegate for the listener getter. The setter has its own cache just
		/// below.
		/// </summary>
		static Delegate? cb_getNotificationListener;
#pragma warning disable 0169
		static Delegate GetGetNotificationListenerHandler ()
		{
			if (cb_getNotificationListener == null)
				cb_getNotificationListener = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetNotificationListener);
			return cb_getNotificationListener;
		}

		/// <summary>
		/// Forwards a Java getNotificationListener call to the managed property and hands back a
		/// local reference to the listener, or Java null.
		/// </summary>
		static IntPtr n_GetNotificationListener (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Push.PushManager __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.PushManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.NotificationListener);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached connector delegate for setNotificationListener, of the PPL_V shape (object
		/// argument, void return).
		/// </summary>
		static Delegate? cb_setNotificationListener_Lcom_elnonix_push_NotificationListener_;
#pragma warning disable 0169
		static Delegate GetSetNotificationListener_Lcom_elnonix_push_NotificationListener_Handler ()
		{
			if (cb_setNotificationListener_Lcom_elnonix_push_NotificationListener_ == null)
				cb_setNotificationListener_Lcom_elnonix_push_NotificationListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetNotificationListener_Lcom_elnonix_push_NotificationListener_);
			return cb_setNotificationListener_Lcom_elnonix_push_NotificationListener_;
		}

		/// <summary>
		/// Runs when Java calls setNotificationListener on a managed subclass. A Java null arrives
		/// as a null listener and is passed on unchanged.
		/// </summary>
		static void n_SetNotificationListener_Lcom_elnonix_push_NotificationListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::ElnoNix.Push.PushManager __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.PushManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Resolves the Java listener to its managed interface wrapper without taking over the
			// argument reference.
			global::ElnoNix.Push.INotificationListener? listener = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.INotificationListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.NotificationListener = listener;
		}
#pragma warning restore 0169

		/// <summary>
		/// Single listener slot exposed as a property. The NotificationOpened,
		/// NotificationDismissed and related events below also call setNotificationListener, with
		/// their own implementor, so assigning this property and using those events both write
		/// through the same Java setter.
		/// </summary>
		public virtual unsafe global::ElnoNix.Push.INotificationListener? NotificationListener {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push']/class[@name='PushManager']/method[@name='getNotificationListener' and count(parameter)=0]"
			[Register ("getNotificationListener", "()Lcom/elnonix/push/NotificationListener;", "GetGetNotificationListenerHandler")]
			get {
				// A null Java result becomes null here, which is why the property type is
				// nullable.
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Push.INotificationListener> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getNotificationListener.()Lcom/elnonix/push/NotificationListener;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push']/class[@name='PushManager']/method[@name='setNotificationListener' and count(parameter)=1 and parameter[1][@type='com.elnonix.push.NotificationListener']]"
			[Register ("setNotificationListener", "(Lcom/elnonix/push/NotificationListener;)V", "GetSetNotificationListener_Lcom_elnonix_push_NotificationListener_Handler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value becomes IntPtr.Zero and is passed to Java as null.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setNotificationListener.(Lcom/elnonix/push/NotificationListener;)V", this, __args);
				} finally {
					// Keeps the listener wrapper reachable until the Java call returns, so its
					// handle cannot be released while the call is still using it.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cached connector delegate for the provider getter.
		/// </summary>
		static Delegate? cb_getNotificationProvider;
#pragma warning disable 0169
		static Delegate GetGetNotificationProviderHandler ()
		{
			if (cb_getNotificationProvider == null)
				cb_getNotificationProvider = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetNotificationProvider);
			return cb_getNotificationProvider;
		}

		/// <summary>
		/// Forwards a Java getNotificationProvider call to the managed property and returns a local
		/// reference to its peer.
		/// </summary>
		static IntPtr n_GetNotificationProvider (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Push.PushManager __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.PushManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.NotificationProvider);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached connector delegate for setNotificationProvider.
		/// </summary>
		static Delegate? cb_setNotificationProvider_Lcom_elnonix_push_notifications_NotificationProvider_;
#pragma warning disable 0169
		static Delegate GetSetNotificationProvider_Lcom_elnonix_push_notifications_NotificationProvider_Handler ()
		{
			if (cb_setNotificationProvider_Lcom_elnonix_push_notifications_NotificationProvider_ == null)
				cb_setNotificationProvider_Lcom_elnonix_push_notifications_NotificationProvider_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetNotificationProvider_Lcom_elnonix_push_notifications_NotificationProvider_);
			return cb_setNotificationProvider_Lcom_elnonix_push_notifications_NotificationProvider_;
		}

		/// <summary>
		/// Runs when Java sets the provider on a managed subclass. The ! on the lookup only quiets
		/// nullable analysis, so a Java null is still assigned as null.
		/// </summary>
		static void n_SetNotificationProvider_Lcom_elnonix_push_notifications_NotificationProvider_ (IntPtr jnienv, IntPtr native__this, IntPtr native_provider)
		{
			global::ElnoNix.Push.PushManager __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.PushManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::ElnoNix.Push.Notifications.INotificationProvider provider = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.INotificationProvider> (native_provider, JniHandleOwnership.DoNotTransfer)!;
			__this.NotificationProvider = provider;
		}
#pragma warning restore 0169

		/// <summary>
		/// Provider property typed as non-nullable. Both accessors go straight to Java, and the
		/// setter passes a null value as Java null in the same way as the listener setter.
		/// </summary>
		public virtual unsafe global::ElnoNix.Push.Notifications.INotificationProvider NotificationProvider {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push']/class[@name='PushManager']/method[@name='getNotificationProvider' and count(parameter)=0]"
			[Register ("getNotificationProvider", "()Lcom/elnonix/push/notifications/NotificationProvider;", "GetGetNotificationProviderHandler")]
			get {
				// The getter asserts non-null with ! and does not check, so a null from Java
				// reaches the caller as null.
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.INotificationProvider> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getNotificationProvider.()Lcom/elnonix/push/notifications/NotificationProvider;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push']/class[@name='PushManager']/method[@name='setNotificationProvider' and count(parameter)=1 and parameter[1][@type='com.elnonix.push.notifications.NotificationProvider']]"
			[Register ("setNotificationProvider", "(Lcom/elnonix/push/notifications/NotificationProvider;)V", "GetSetNotificationProvider_Lcom_elnonix_push_notifications_NotificationProvider_Handler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Packs the provider handle, or IntPtr.Zero, into the single argument slot for
					// the Java setter.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setNotificationProvider.(Lcom/elnonix/push/notifications/NotificationProvider;)V", this, __args);
				} finally {
					// Keeps the provider wrapper alive for the duration of the Java call.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cached connector delegate for isPushEnabled, marked obsolete like the property it
		/// serves.
		/// </summary>
		static Delegate? cb_isPushEnabled;
#pragma warning disable 0169
		[global::System.Obsolete]
		static Delegate GetIsPushEnabledHandler ()
		{
			if (cb_isPushEnabled == null)
				cb_isPushEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsPushEnabled);
			return cb_isPushEnabled;
		}

		[global::System.Obsolete]
		static bool n_IsPushEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Push.PushManager __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.PushManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Forwards Java isPushEnabled to the deprecated PushEnabled property.
			return __this.PushEnabled;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached connector delegate for setPushEnabled. The Z in the name is the JNI code for
		/// boolean.
		/// </summary>
		static Delegate? cb_setPushEnabled_Z;
#pragma warning disable 0169
		[global::System.Obsolete]
		static Delegate GetSetPushEnabled_ZHandler ()
		{
			if (cb_setPushEnabled_Z == null)
				cb_setPushEnabled_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetPushEnabled_Z);
			return cb_setPushEnabled_Z;
		}

		[global::System.Obsolete]
		static void n_SetPushEnabled_Z (IntPtr jnienv, IntPtr native__this, bool enabled)
		{
			global::ElnoNix.Push.PushManager __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.PushManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.PushEnabled = enabled;
		}
#pragma warning restore 0169

		/// <summary>
		/// Deprecated read-write flag. Both accessors call into Java every time, so nothing is
		/// stored on the managed side.
		/// </summary>
		[global::System.Obsolete (@"deprecated")]
		public virtual unsafe bool PushEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push']/class[@name='PushManager']/method[@name='isPushEnabled' and count(parameter)=0]"
			[Register ("isPushEnabled", "()Z", "GetIsPushEnabledHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isPushEnabled.()Z", this, null);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push']/class[@name='PushManager']/method[@name='setPushEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setPushEnabled", "(Z)V", "GetSetPushEnabled_ZHandler")]
			set {
				// A bool needs no reference handling, so unlike the object setters there is no
				// try/finally and no KeepAlive here.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setPushEnabled.(Z)V", this, __args);
			}
		}

		/// <summary>
		/// Cached connector delegate for getPushProvider.
		/// </summary>
		static Delegate? cb_getPushProvider;
#pragma warning disable 0169
		static Delegate GetGetPushProviderHandler ()
		{
			if (cb_getPushProvider == null)
				cb_getPushProvider = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPushProvider);
			return cb_getPushProvider;
		}

		/// <summary>
		/// Forwards Java getPushProvider to the managed property and returns a local reference to
		/// the provider's peer, or Java null.
		/// </summary>
		static IntPtr n_GetPushProvider (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Push.PushManager __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.PushManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.PushProvider);
		}
#pragma warning restore 0169

		/// <summary>
		/// Read-only and nullable. A null from Java becomes null through GetObject.
		/// </summary>
		public virtual unsafe global::ElnoNix.Push.IPushProvider? PushProvider {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push']/class[@name='PushManager']/method[@name='getPushProvider' and count(parameter)=0]"
			[Register ("getPushProvider", "()Lcom/elnonix/push/PushProvider;", "GetGetPushProviderHandler")]
			get {
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Push.IPushProvider> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getPushProvider.()Lcom/elnonix/push/PushProvider;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached connector delegate for getPushToken.
		/// </summary>
		static Delegate? cb_getPushToken;
#pragma warning disable 0169
		static Delegate GetGetPushTokenHandler ()
		{
			if (cb_getPushToken == null)
				cb_getPushToken = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPushToken);
			return cb_getPushToken;
		}

		static IntPtr n_GetPushToken (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Push.PushManager __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.PushManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Hands the token back to Java as a new local string reference. A null token becomes
			// Java null.
			return JNIEnv.NewString (__this.PushToken);
		}
#pragma warning restore 0169

		/// <summary>
		/// Current token as reported by Java, copied into a managed string on every read and null
		/// when Java returns null.
		/// </summary>
		public virtual unsafe string? PushToken {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push']/class[@name='PushManager']/method[@name='getPushToken' and count(parameter)=0]"
			[Register ("getPushToken", "()Ljava/lang/String;", "GetGetPushTokenHandler")]
			get {
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getPushToken.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached connector delegate for isPushTokenRegistrationEnabled.
		/// </summary>
		static Delegate? cb_isPushTokenRegistrationEnabled;
#pragma warning disable 0169
		[global::System.Obsolete]
		static Delegate GetIsPushTokenRegistrationEnabledHandler ()
		{
			if (cb_isPushTokenRegistrationEnabled == null)
				cb_isPushTokenRegistrationEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsPushTokenRegistrationEnabled);
			return cb_isPushTokenRegistrationEnabled;
		}

		[global::System.Obsolete]
		static bool n_IsPushTokenRegistrationEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Push.PushManager __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.PushManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Forwards to the deprecated managed property so an override answers Java callers too.
			return __this.PushTokenRegistrationEnabled;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached connector delegate for setPushTokenRegistrationEnabled.
		/// </summary>
		static Delegate? cb_setPushTokenRegistrationEnabled_Z;
#pragma warning disable 0169
		[global::System.Obsolete]
		static Delegate GetSetPushTokenRegistrationEnabled_ZHandler ()
		{
			if (cb_setPushTokenRegistrationEnabled_Z == null)
				cb_setPushTokenRegistrationEnabled_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetPushTokenRegistrationEnabled_Z);
			return cb_setPushTokenRegistrationEnabled_Z;
		}

		[global::System.Obsolete]
		static void n_SetPushTokenRegistrationEnabled_Z (IntPtr jnienv, IntPtr native__this, bool enabled)
		{
			global::ElnoNix.Push.PushManager __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.PushManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.PushTokenRegistrationEnabled = enabled;
		}
#pragma warning restore 0169

		/// <summary>
		/// Deprecated read-write flag whose getter and setter each make one Java call.
		/// </summary>
		[global::System.Obsolete (@"deprecated")]
		public virtual unsafe bool PushTokenRegistrationEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push']/class[@name='PushManager']/method[@name='isPushTokenRegistrationEnabled' and count(parameter)=0]"
			[Register ("isPushTokenRegistrationEnabled", "()Z", "GetIsPushTokenRegistrationEnabledHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isPushTokenRegistrationEnabled.()Z", this, null);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push']/class[@name='PushManager']/method[@name='setPushTokenRegistrationEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setPushTokenRegistrationEnabled", "(Z)V", "GetSetPushTokenRegistrationEnabled_ZHandler")]
			set {
				// A single boolean slot; JniArgumentValue stores the bool as a JNI jboolean.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setPushTokenRegistrationEnabled.(Z)V", this, __args);
			}
		}

		/// <summary>
		/// Cached connector delegate for isQuietTimeEnabled.
		/// </summary>
		static Delegate? cb_isQuietTimeEnabled;
#pragma warning disable 0169
		[global::System.Obsolete]
		static Delegate GetIsQuietTimeEnabledHandler ()
		{
			if (cb_isQuietTimeEnabled == null)
				cb_isQuietTimeEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsQuietTimeEnabled);
			return cb_isQuietTimeEnabled;
		}

		[global::System.Obsolete]
		static bool n_IsQuietTimeEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Push.PushManager __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.PushManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Forwards Java isQuietTimeEnabled to the managed property.
			return __this.QuietTimeEnabled;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached connector delegate for setQuietTimeEnabled.
		/// </summary>
		static Delegate? cb_setQuietTimeEnabled_Z;
#pragma warning disable 0169
		[global::System.Obsolete]
		static Delegate GetSetQuietTimeEnabled_ZHandler ()
		{
			if (cb_setQuietTimeEnabled_Z == null)
				cb_setQuietTimeEnabled_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetQuietTimeEnabled_Z);
			return cb_setQuietTimeEnabled_Z;
		}

		[global::System.Obsolete]
		static void n_SetQuietTimeEnabled_Z (IntPtr jnienv, IntPtr native__this, bool enabled)
		{
			global::ElnoNix.Push.PushManager __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.PushManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.QuietTimeEnabled = enabled;
		}
#pragma warning restore 0169

		/// <summary>
		/// Deprecated switch for quiet time. The interval itself is set separately through
		/// SetQuietTimeInterval and read through GetQuietTimeInterval.
		/// </summary>
		[global::System.Obsolete (@"deprecated")]
		public virtual unsafe bool QuietTimeEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push']/class[@name='PushManager']/method[@name='isQuietTimeEnabled' and count(parameter)=0]"
			[Register ("isQuietTimeEnabled", "()Z", "GetIsQuietTimeEnabledHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isQuietTimeEnabled.()Z", this, null);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push']/class[@name='PushManager']/method[@name='setQuietTimeEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setQuietTimeEnabled", "(Z)V", "GetSetQuietTimeEnabled_ZHandler")]
			set {
				// Passes the flag as the one boolean argument to Java setQuietTimeEnabled.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setQuietTimeEnabled.(Z)V", this, __args);
			}
		}

		/// <summary>
		/// Cached connector delegate for isSoundEnabled.
		/// </summary>
		static Delegate? cb_isSoundEnabled;
#pragma warning disable 0169
		[global::System.Obsolete]
		static Delegate GetIsSoundEnabledHandler ()
		{
			if (cb_isSoundEnabled == null)
				cb_isSoundEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsSoundEnabled);
			return cb_isSoundEnabled;
		}

		[global::System.Obsolete]
		static bool n_IsSoundEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Push.PushManager __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.PushManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Forwards Java isSoundEnabled to the managed property.
			return __this.SoundEnabled;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached connector delegate for setSoundEnabled.
		/// </summary>
		static Delegate? cb_setSoundEnabled_Z;
#pragma warning disable 0169
		[global::System.Obsolete]
		static Delegate GetSetSoundEnabled_ZHandler ()
		{
			if (cb_setSoundEnabled_Z == null)
				cb_setSoundEnabled_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetSoundEnabled_Z);
			return cb_setSoundEnabled_Z;
		}

		[global::System.Obsolete]
		static void n_SetSoundEnabled_Z (IntPtr jnienv, IntPtr native__this, bool enabled)
		{
			global::ElnoNix.Push.PushManager __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.PushManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SoundEnabled = enabled;
		}
#pragma warning restore 0169

		/// <summary>
		/// Deprecated sound flag whose getter and setter both go straight to Java.
		/// </summary>
		[global::System.Obsolete (@"deprecated")]
		public virtual unsafe bool SoundEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push']/class[@name='PushManager']/method[@name='isSoundEnabled' and count(parameter)=0]"
			[Register ("isSoundEnabled", "()Z", "GetIsSoundEnabledHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isSoundEnabled.()Z", this, null);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push']/class[@name='PushManager']/method[@name='setSoundEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setSoundEnabled", "(Z)V", "GetSetSoundEnabled_ZHandler")]
			set {
				// One boolean argument and no reference cleanup, as in the other boolean setters.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setSoundEnabled.(Z)V", this, __args);
			}
		}

		/// <summary>
		/// Cached connector delegate for getUserNotificationsEnabled. The Java getter uses the get
		/// prefix rather than is, which is why the Register name differs from the boolean
		/// properties above.
		/// </summary>
		static Delegate? cb_getUserNotificationsEnabled;
#pragma warning disable 0169
		static Delegate GetGetUserNotificationsEnabledHandler ()
		{
			if (cb_getUserNotificationsEnabled == null)
				cb_getUserNotificationsEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetUserNotificationsEnabled);
			return cb_getUserNotificationsEnabled;
		}

		static bool n_GetUserNotificationsEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Push.PushManager __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.PushManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Forwards the Java getter to the managed property.
			return __this.UserNotificationsEnabled;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached connector delegate for setUserNotificationsEnabled.
		/// </summary>
		static Delegate? cb_setUserNotificationsEnabled_Z;
#pragma warning disable 0169
		static Delegate GetSetUserNotificationsEnabled_ZHandler ()
		{
			if (cb_setUserNotificationsEnabled_Z == null)
				cb_setUserNotificationsEnabled_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetUserNotificationsEnabled_Z);
			return cb_setUserNotificationsEnabled_Z;
		}

		static void n_SetUserNotificationsEnabled_Z (IntPtr jnienv, IntPtr native__this, bool enabled)
		{
			global::ElnoNix.Push.PushManager __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.PushManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.UserNotificationsEnabled = enabled;
		}
#pragma warning restore 0169

		/// <summary>
		/// The only read-write boolean here without the obsolete marking. It maps to
		/// getUserNotificationsEnabled and setUserNotificationsEnabled.
		/// </summary>
		public virtual unsafe bool UserNotificationsEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push']/class[@name='PushManager']/method[@name='getUserNotificationsEnabled' and count(parameter)=0]"
			[Register ("getUserNotificationsEnabled", "()Z", "GetGetUserNotificationsEnabledHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("getUserNotificationsEnabled.()Z", this, null);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push']/class[@name='PushManager']/method[@name='setUserNotificationsEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setUserNotificationsEnabled", "(Z)V", "GetSetUserNotificationsEnabled_ZHandler")]
			set {
				// Packs the flag for Java setUserNotificationsEnabled.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setUserNotificationsEnabled.(Z)V", this, __args);
			}
		}

		/// <summary>
		/// Cached connector delegate for isVibrateEnabled.
		/// </summary>
		static Delegate? cb_isVibrateEnabled;
#pragma warning disable 0169
		[global::System.Obsolete]
		static Delegate GetIsVibrateEnabledHandler ()
		{
			if (cb_isVibrateEnabled == null)
				cb_isVibrateEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsVibrateEnabled);
			return cb_isVibrateEnabled;
		}

		[global::System.Obsolete]
		static bool n_IsVibrateEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Push.PushManager __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.PushManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Forwards Java isVibrateEnabled to the managed property.
			return __this.VibrateEnabled;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached connector delegate for setVibrateEnabled.
		/// </summary>
		static Delegate? cb_setVibrateEnabled_Z;
#pragma warning disable 0169
		[global::System.Obsolete]
		static Delegate GetSetVibrateEnabled_ZHandler ()
		{
			if (cb_setVibrateEnabled_Z == null)
				cb_setVibrateEnabled_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetVibrateEnabled_Z);
			return cb_setVibrateEnabled_Z;
		}

		[global::System.Obsolete]
		static void n_SetVibrateEnabled_Z (IntPtr jnienv, IntPtr native__this, bool enabled)
		{
			global::ElnoNix.Push.PushManager __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.PushManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.VibrateEnabled = enabled;
		}
#pragma warning restore 0169

		/// <summary>
		/// Deprecated vibration flag backed by the Java getter and setter.
		/// </summary>
		[global::System.Obsolete (@"deprecated")]
		public virtual unsafe bool VibrateEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push']/class[@name='PushManager']/method[@name='isVibrateEnabled' and count(parameter)=0]"
			[Register ("isVibrateEnabled", "()Z", "GetIsVibrateEnabledHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isVibrateEnabled.()Z", this, null);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push']/class[@name='PushManager']/method[@name='setVibrateEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setVibrateEnabled", "(Z)V", "GetSetVibrateEnabled_ZHandler")]
			set {
				// A single boolean argument for Java setVibrateEnabled.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setVibrateEnabled.(Z)V", this, __args);
			}
		}

		/// <summary>
		/// Weak link to the one implementor that gathers all InternalNotification handlers. Because
		/// the link is weak, this wrapper alone does not keep the implementor alive. If the
		/// implementor has been collected, the next add creates a new one and registers it again.
		/// </summary>
		WeakReference? weak_implementor_AddInternalNotificationListener;
		/// <summary>
		/// Adding a handler creates an implementor and registers it with
		/// AddInternalNotificationListener only when no live implementor exists. The handler is
		/// then attached to the implementor's Handler delegate. Later adds reuse the same
		/// registered implementor.
		/// </summary>
		public event EventHandler<InternalNotificationEventArgs> InternalNotification {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::ElnoNix.Push.IInternalNotificationListener, global::ElnoNix.Push.IInternalNotificationListenerImplementor>(
						ref weak_implementor_AddInternalNotificationListener,
						__CreateIInternalNotificationListenerImplementor,
						AddInternalNotificationListener,
						__h => __h.Handler += value);
			}
			// Removing a handler detaches it. When the implementor is left with no handlers,
			// EventHelper runs the unregister step, which here throws NotSupportedException.
			// Removing the last InternalNotification handler therefore raises that exception to
			// the caller.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::ElnoNix.Push.IInternalNotificationListener, global::ElnoNix.Push.IInternalNotificationListenerImplementor>(
						ref weak_implementor_AddInternalNotificationListener,
						global::ElnoNix.Push.IInternalNotificationListenerImplementor.__IsEmpty,
						__v => throw new global::System.NotSupportedException ("Cannot unregister from ElnoNix.Push.IInternalNotificationListener.AddInternalNotificationListener"),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Factory that EventHelper calls only when no live implementor exists. It passes this
		/// manager to the new implementor.
		/// </summary>
		global::ElnoNix.Push.IInternalNotificationListenerImplementor __CreateIInternalNotificationListenerImplementor ()
		{
			return new global::ElnoNix.Push.IInternalNotificationListenerImplementor (this);
		}

		/// <summary>
		/// Cached connector delegate for addInternalNotificationListener.
		/// </summary>
		static Delegate? cb_addInternalNotificationListener_Lcom_elnonix_push_InternalNotificationListener_;
#pragma warning disable 0169
		static Delegate GetAddInternalNotificationListener_Lcom_elnonix_push_InternalNotificationListener_Handler ()
		{
			if (cb_addInternalNotificationListener_Lcom_elnonix_push_InternalNotificationListener_ == null)
				cb_addInternalNotificationListener_Lcom_elnonix_push_InternalNotificationListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddInternalNotificationListener_Lcom_elnonix_push_InternalNotificationListener_);
			return cb_addInternalNotificationListener_Lcom_elnonix_push_InternalNotificationListener_;
		}

		/// <summary>
		/// Runs when Java calls addInternalNotificationListener on a managed subclass, and passes
		/// the listener, possibly null, to the virtual method.
		/// </summary>
		static void n_AddInternalNotificationListener_Lcom_elnonix_push_InternalNotificationListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::ElnoNix.Push.PushManager __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.PushManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::ElnoNix.Push.IInternalNotificationListener? listener = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.IInternalNotificationListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.AddInternalNotificationListener (listener);
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push']/class[@name='PushManager']/method[@name='addInternalNotificationListener' and count(parameter)=1 and parameter[1][@type='com.elnonix.push.InternalNotificationListener']]"
		[Register ("addInternalNotificationListener", "(Lcom/elnonix/push/InternalNotificationListener;)V", "GetAddInternalNotificationListener_Lcom_elnonix_push_InternalNotificationListener_Handler")]
		public virtual unsafe void AddInternalNotificationListener (global::ElnoNix.Push.IInternalNotificationListener? listener)
		{
			// A null listener is sent to Java as null. The wrapper is kept alive in the finally
			// block until the call returns.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("addInternalNotificationListener.(Lcom/elnonix/push/InternalNotificationListener;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (listener);
			}
		}

		/// <summary>
		/// Weak slot kept apart from weak_implementor_AddPushListener. InternalPush and Push
		/// therefore each register their own IPushListenerImplementor, through different Java
		/// methods, even though both use the same factory.
		/// </summary>
		WeakReference? weak_implementor_AddInternalPushListener;
		public event EventHandler<PushEventArgs> InternalPush {
			add {
				// The first add registers the new implementor through AddInternalPushListener, and
				// later adds only attach handlers to it.
				global::Java.Interop.EventHelper.AddEventHandler<global::ElnoNix.Push.IPushListener, global::ElnoNix.Push.IPushListenerImplementor>(
						ref weak_implementor_AddInternalPushListener,
						__CreateIPushListenerImplementor,
						AddInternalPushListener,
						__h => __h.Handler += value);
			}
			// As with InternalNotification, removing the last handler reaches an unregister step
			// that throws NotSupportedException.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::ElnoNix.Push.IPushListener, global::ElnoNix.Push.IPushListenerImplementor>(
						ref weak_implementor_AddInternalPushListener,
						global::ElnoNix.Push.IPushListenerImplementor.__IsEmpty,
						__v => throw new global::System.NotSupportedException ("Cannot unregister from ElnoNix.Push.IPushListener.AddInternalPushListener"),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Factory for push listener implementors, used by both InternalPush and Push. Each event
		/// keeps the instance it creates in its own weak slot.
		/// </summary>
		global::ElnoNix.Push.IPushListenerImplementor __CreateIPushListenerImplementor ()
		{
			return new global::ElnoNix.Push.IPushListenerImplementor (this);
		}

		/// <summary>
		/// Cached connector delegate for addInternalPushListener.
		/// </summary>
		static Delegate? cb_addInternalPushListener_Lcom_elnonix_push_PushListener_;
#pragma warning disable 0169
		static Delegate GetAddInternalPushListener_Lcom_elnonix_push_PushListener_Handler ()
		{
			if (cb_addInternalPushListener_Lcom_elnonix_push_PushListener_ == null)
				cb_addInternalPushListener_Lcom_elnonix_push_PushListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddInternalPushListener_Lcom_elnonix_push_PushListener_);
			return cb_addInternalPushListener_Lcom_elnonix_push_PushListener_;
		}

		/// <summary>
		/// Forwards a Java addInternalPushListener call to the virtual method with the resolved
		/// listener.
		/// </summary>
		static void n_AddInternalPushListener_Lcom_elnonix_push_PushListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::ElnoNix.Push.PushManager __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.PushManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::ElnoNix.Push.IPushListener? listener = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.IPushListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.AddInternalPushListener (listener);
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push']/class[@name='PushManager']/method[@name='addInternalPushListener' and count(parameter)=1 and parameter[1][@type='com.elnonix.push.PushListener']]"
		[Register ("addInternalPushListener", "(Lcom/elnonix/push/PushListener;)V", "GetAddInternalPushListener_Lcom_elnonix_push_PushListener_Handler")]
		public virtual unsafe void AddInternalPushListener (global::ElnoNix.Push.IPushListener? listener)
		{
			// Passes the listener handle, or Java null, and keeps the wrapper alive until Java has
			// returned.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("addInternalPushListener.(Lcom/elnonix/push/PushListener;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (listener);
			}
		}

		/// <summary>
		/// Cached connector delegate for addNotificationActionButtonGroup. The LL in the marshal
		/// type name means two object arguments.
		/// </summary>
		static Delegate? cb_addNotificationActionButtonGroup_Ljava_lang_String_Lcom_elnonix_push_notifications_NotificationActionButtonGroup_;
#pragma warning disable 0169
		static Delegate GetAddNotificationActionButtonGroup_Ljava_lang_String_Lcom_elnonix_push_notifications_NotificationActionButtonGroup_Handler ()
		{
			if (cb_addNotificationActionButtonGroup_Ljava_lang_String_Lcom_elnonix_push_notifications_NotificationActionButtonGroup_ == null)
				cb_addNotificationActionButtonGroup_Ljava_lang_String_Lcom_elnonix_push_notifications_NotificationActionButtonGroup_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_AddNotificationActionButtonGroup_Ljava_lang_String_Lcom_elnonix_push_notifications_NotificationActionButtonGroup_);
			return cb_addNotificationActionButtonGroup_Ljava_lang_String_Lcom_elnonix_push_notifications_NotificationActionButtonGroup_;
		}

		/// <summary>
		/// Runs when Java adds a group on a managed subclass. Both arguments are converted without
		/// taking over the JNI references.
		/// </summary>
		static void n_AddNotificationActionButtonGroup_Ljava_lang_String_Lcom_elnonix_push_notifications_NotificationActionButtonGroup_ (IntPtr jnienv, IntPtr native__this, IntPtr native_id, IntPtr native_group)
		{
			global::ElnoNix.Push.PushManager __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.PushManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java string into a managed string and leaves the argument reference
			// alone, which DoNotTransfer requires.
			string? id = JNIEnv.GetString (native_id, JniHandleOwnership.DoNotTransfer);
			global::ElnoNix.Push.Notifications.NotificationActionButtonGroup? group = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationActionButtonGroup> (native_group, JniHandleOwnership.DoNotTransfer);
			// The ! marks only silence nullable analysis, so a Java null id or group reaches the
			// managed method as null.
			__this.AddNotificationActionButtonGroup (id!, group!);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push']/class[@name='PushManager']/method[@name='addNotificationActionButtonGroup' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.elnonix.push.notifications.NotificationActionButtonGroup']]"
		[Register ("addNotificationActionButtonGroup", "(Ljava/lang/String;Lcom/elnonix/push/notifications/NotificationActionButtonGroup;)V", "GetAddNotificationActionButtonGroup_Ljava_lang_String_Lcom_elnonix_push_notifications_NotificationActionButtonGroup_Handler")]
		public virtual unsafe void AddNotificationActionButtonGroup (string id, global::ElnoNix.Push.Notifications.NotificationActionButtonGroup group)
		{
			// Creates a Java string local reference, or IntPtr.Zero for a null id. It is created
			// before the try block, so the finally block always has a reference to delete.
			var native_id = JNIEnv.NewString (id);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_id);
				__args [1] = new JniArgumentValue ((group == null) ? IntPtr.Zero : ((global::Java.Lang.Object) group).Handle);
				// Both arguments go to Java in signature order: the string id first, then the
				// group handle or Java null.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("addNotificationActionButtonGroup.(Ljava/lang/String;Lcom/elnonix/push/notifications/NotificationActionButtonGroup;)V", this, __args);
			} finally {
				// Deletes the string reference right away instead of waiting for the native frame
				// to end, which keeps local-reference use flat when this is called many times in a
				// loop.
				JNIEnv.DeleteLocalRef (native_id);
				global::System.GC.KeepAlive (group);
			}
		}

		/// <summary>
		/// Cached connector delegate for addNotificationActionButtonGroups, of the PPLI_V shape
		/// (object and int arguments, void return).
		/// </summary>
		static Delegate? cb_addNotificationActionButtonGroups_Landroid_content_Context_I;
#pragma warning disable 0169
		static Delegate GetAddNotificationActionButtonGroups_Landroid_content_Context_IHandler ()
		{
			if (cb_addNotificationActionButtonGroups_Landroid_content_Context_I == null)
				cb_addNotificationActionButtonGroups_Landroid_content_Context_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_AddNotificationActionButtonGroups_Landroid_content_Context_I);
			return cb_addNotificationActionButtonGroups_Landroid_content_Context_I;
		}

		/// <summary>
		/// Forwards a Java call that carries a context and an int resource id to the virtual
		/// method.
		/// </summary>
		static void n_AddNotificationActionButtonGroups_Landroid_content_Context_I (IntPtr jnienv, IntPtr native__this, IntPtr native_context, int resId)
		{
			global::ElnoNix.Push.PushManager __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.PushManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			__this.AddNotificationActionButtonGroups (context!, resId);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push']/class[@name='PushManager']/method[@name='addNotificationActionButtonGroups' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='int']]"
		[Register ("addNotificationActionButtonGroups", "(Landroid/content/Context;I)V", "GetAddNotificationActionButtonGroups_Landroid_content_Context_IHandler")]
		public virtual unsafe void AddNotificationActionButtonGroups (global::Android.Content.Context context, int resId)
		{
			// The context handle, or Java null, goes in slot 0 and the resource id in slot 1 as a
			// JNI int. Only the context needs KeepAlive.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (resId);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("addNotificationActionButtonGroups.(Landroid/content/Context;I)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Weak slot for the implementor behind the Push event, kept apart from InternalPush's
		/// slot.
		/// </summary>
		WeakReference? weak_implementor_AddPushListener;
		public event EventHandler<PushEventArgs> Push {
			add {
				// The first handler creates an implementor and registers it with AddPushListener.
				// Later handlers are attached to that same implementor.
				global::Java.Interop.EventHelper.AddEventHandler<global::ElnoNix.Push.IPushListener, global::ElnoNix.Push.IPushListenerImplementor>(
						ref weak_implementor_AddPushListener,
						__CreateIPushListenerImplementor,
						AddPushListener,
						__h => __h.Handler += value);
			}
			// Unlike InternalPush, removing the last handler calls RemovePushListener with the
			// implementor, so Java stops calling a listener that has no handlers. EventHelper then
			// drops the weak slot.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::ElnoNix.Push.IPushListener, global::ElnoNix.Push.IPushListenerImplementor>(
						ref weak_implementor_AddPushListener,
						global::ElnoNix.Push.IPushListenerImplementor.__IsEmpty,
						__v => RemovePushListener(__v),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Cached connector delegate for addPushListener.
		/// </summary>
		static Delegate? cb_addPushListener_Lcom_elnonix_push_PushListener_;
#pragma warning disable 0169
		static Delegate GetAddPushListener_Lcom_elnonix_push_PushListener_Handler ()
		{
			if (cb_addPushListener_Lcom_elnonix_push_PushListener_ == null)
				cb_addPushListener_Lcom_elnonix_push_PushListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddPushListener_Lcom_elnonix_push_PushListener_);
			return cb_addPushListener_Lcom_elnonix_push_PushListener_;
		}

		/// <summary>
		/// Forwards a Java addPushListener call to the virtual method.
		/// </summary>
		static void n_AddPushListener_Lcom_elnonix_push_PushListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::ElnoNix.Push.PushManager __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.PushManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::ElnoNix.Push.IPushListener? listener = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.IPushListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.AddPushListener (listener);
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push']/class[@name='PushManager']/method[@name='addPushListener' and count(parameter)=1 and parameter[1][@type='com.elnonix.push.PushListener']]"
		[Register ("addPushListener", "(Lcom/elnonix/push/PushListener;)V", "GetAddPushListener_Lcom_elnonix_push_PushListener_Handler")]
		public virtual unsafe void AddPushListener (global::ElnoNix.Push.IPushListener? listener)
		{
			// Registers a listener with Java, passing null as Java null. Registering twice is a
			// Java-side matter and is not checked here.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("addPushListener.(Lcom/elnonix/push/PushListener;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (listener);
			}
		}

		/// <summary>
		/// Weak slot for the implementor behind PushTokenEvent.
		/// </summary>
		WeakReference? weak_implementor_AddPushTokenListener;
		public event EventHandler<PushTokenEventArgs> PushTokenEvent {
			add {
				// The first handler registers a new IPushTokenListenerImplementor through
				// AddPushTokenListener. Later handlers share that implementor.
				global::Java.Interop.EventHelper.AddEventHandler<global::ElnoNix.Push.IPushTokenListener, global::ElnoNix.Push.IPushTokenListenerImplementor>(
						ref weak_implementor_AddPushTokenListener,
						__CreateIPushTokenListenerImplementor,
						AddPushTokenListener,
						__h => __h.Handler += value);
			}
			// When the implementor is left with no handlers, it is unregistered through
			// RemovePushTokenListener and the slot is cleared.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::ElnoNix.Push.IPushTokenListener, global::ElnoNix.Push.IPushTokenListenerImplementor>(
						ref weak_implementor_AddPushTokenListener,
						global::ElnoNix.Push.IPushTokenListenerImplementor.__IsEmpty,
						__v => RemovePushTokenListener(__v),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Factory for the push token implementor, called only when PushTokenEvent has no live
		/// implementor.
		/// </summary>
		global::ElnoNix.Push.IPushTokenListenerImplementor __CreateIPushTokenListenerImplementor ()
		{
			return new global::ElnoNix.Push.IPushTokenListenerImplementor (this);
		}

		/// <summary>
		/// Cached connector delegate for addPushTokenListener.
		/// </summary>
		static Delegate? cb_addPushTokenListener_Lcom_elnonix_push_PushTokenListener_;
#pragma warning disable 0169
		static Delegate GetAddPushTokenListener_Lcom_elnonix_push_PushTokenListener_Handler ()
		{
			if (cb_addPushTokenListener_Lcom_elnonix_push_PushTokenListener_ == null)
				cb_addPushTokenListener_Lcom_elnonix_push_PushTokenListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddPushTokenListener_Lcom_elnonix_push_PushTokenListener_);
			return cb_addPushTokenListener_Lcom_elnonix_push_PushTokenListener_;
		}

		/// <summary>
		/// Forwards a Java addPushTokenListener call to the virtual method with the resolved
		/// listener.
		/// </summary>
		static void n_AddPushTokenListener_Lcom_elnonix_push_PushTokenListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::ElnoNix.Push.PushManager __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.PushManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::ElnoNix.Push.IPushTokenListener? listener = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.IPushTokenListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.AddPushTokenListener (listener);
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push']/class[@name='PushManager']/method[@name='addPushTokenListener' and count(parameter)=1 and parameter[1][@type='com.elnonix.push.PushTokenListener']]"
		[Register ("addPushTokenListener", "(Lcom/elnonix/push/PushTokenListener;)V", "GetAddPushTokenListener_Lcom_elnonix_push_PushTokenListener_Handler")]
		public virtual unsafe void AddPushTokenListener (global::ElnoNix.Push.IPushTokenListener? listener)
		{
			// Passes the listener handle, or Java null, to Java addPushTokenListener.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("addPushTokenListener.(Lcom/elnonix/push/PushTokenListener;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (listener);
			}
		}

		/// <summary>
		/// Cached connector delegate for areNotificationsOptedIn.
		/// </summary>
		static Delegate? cb_areNotificationsOptedIn;
#pragma warning disable 0169
		static Delegate GetAreNotificationsOptedInHandler ()
		{
			if (cb_areNotificationsOptedIn == null)
				cb_areNotificationsOptedIn = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_AreNotificationsOptedIn);
			return cb_areNotificationsOptedIn;
		}

		/// <summary>
		/// Forwards the Java call to the managed method, so an override's answer reaches Java
		/// callers.
		/// </summary>
		static bool n_AreNotificationsOptedIn (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Push.PushManager __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.PushManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.AreNotificationsOptedIn ();
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push']/class[@name='PushManager']/method[@name='areNotificationsOptedIn' and count(parameter)=0]"
		[Register ("areNotificationsOptedIn", "()Z", "GetAreNotificationsOptedInHandler")]
		public virtual unsafe bool AreNotificationsOptedIn ()
		{
			// Exposed as a method rather than a property, matching the Java name. Each call asks
			// Java afresh.
			return _members.InstanceMethods.InvokeVirtualBooleanMethod ("areNotificationsOptedIn.()Z", this, null);
		}

		/// <summary>
		/// Cached connector delegate for getNotificationActionGroup, of the PPL_L shape (object
		/// argument, object return).
		/// </summary>
		static Delegate? cb_getNotificationActionGroup_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetNotificationActionGroup_Ljava_lang_String_Handler ()
		{
			if (cb_getNotificationActionGroup_Ljava_lang_String_ == null)
				cb_getNotificationActionGroup_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetNotificationActionGroup_Ljava_lang_String_);
			return cb_getNotificationActionGroup_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the id and returns a local reference to the group that the managed method
		/// finds, or Java null.
		/// </summary>
		static IntPtr n_GetNotificationActionGroup_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_id)
		{
			global::ElnoNix.Push.PushManager __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.PushManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? id = JNIEnv.GetString (native_id, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetNotificationActionGroup (id!));
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push']/class[@name='PushManager']/method[@name='getNotificationActionGroup' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getNotificationActionGroup", "(Ljava/lang/String;)Lcom/elnonix/push/notifications/NotificationActionButtonGroup;", "GetGetNotificationActionGroup_Ljava_lang_String_Handler")]
		public virtual unsafe global::ElnoNix.Push.Notifications.NotificationActionButtonGroup? GetNotificationActionGroup (string id)
		{
			// A local string reference for the lookup key, deleted in the finally block after the
			// call.
			var native_id = JNIEnv.NewString (id);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_id);
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("getNotificationActionGroup.(Ljava/lang/String;)Lcom/elnonix/push/notifications/NotificationActionButtonGroup;", this, __args);
				// GetObject takes over the result reference. A null Java result becomes null,
				// which is why the return type is nullable.
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationActionButtonGroup> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_id);
			}
		}

		/// <summary>
		/// Cached connector delegate for getQuietTimeInterval.
		/// </summary>
		static Delegate? cb_getQuietTimeInterval;
#pragma warning disable 0169
		[global::System.Obsolete]
		static Delegate GetGetQuietTimeIntervalHandler ()
		{
			if (cb_getQuietTimeInterval == null)
				cb_getQuietTimeInterval = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetQuietTimeInterval);
			return cb_getQuietTimeInterval;
		}

		[global::System.Obsolete]
		static IntPtr n_GetQuietTimeInterval (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Push.PushManager __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.PushManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// NewArray builds a new Java Date array from the managed array for the return value. A
			// null managed array becomes Java null.
			return JNIEnv.NewArray (__this.GetQuietTimeInterval ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Deprecated. Returns the quiet time interval as a Date array, or null when Java returns
		/// null.
		/// </summary>
		[global::System.Obsolete (@"deprecated")]
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push']/class[@name='PushManager']/method[@name='getQuietTimeInterval' and count(parameter)=0]"
		[Register ("getQuietTimeInterval", "()[Ljava/util/Date;", "GetGetQuietTimeIntervalHandler")]
		public virtual unsafe global::Java.Util.Date[]? GetQuietTimeInterval ()
		{
			// GetArray copies the Java array into a managed array of Date wrappers and releases
			// the local reference. The element type argument tells it which wrapper to create for
			// each element.
			return (global::Java.Util.Date[]?) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("getQuietTimeInterval.()[Ljava/util/Date;", this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Java.Util.Date));
		}

		/// <summary>
		/// Cached connector delegate for onComponentEnableChange.
		/// </summary>
		static Delegate? cb_onComponentEnableChange_Z;
#pragma warning disable 0169
		static Delegate GetOnComponentEnableChange_ZHandler ()
		{
			if (cb_onComponentEnableChange_Z == null)
				cb_onComponentEnableChange_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_OnComponentEnableChange_Z);
			return cb_onComponentEnableChange_Z;
		}

		/// <summary>
		/// Runs when Java notifies a managed subclass that the component's enabled state changed,
		/// and passes the flag to the virtual method.
		/// </summary>
		static void n_OnComponentEnableChange_Z (IntPtr jnienv, IntPtr native__this, bool isEnabled)
		{
			global::ElnoNix.Push.PushManager __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.PushManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnComponentEnableChange (isEnabled);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push']/class[@name='PushManager']/method[@name='onComponentEnableChange' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("onComponentEnableChange", "(Z)V", "GetOnComponentEnableChange_ZHandler")]
		public virtual unsafe void OnComponentEnableChange (bool isEnabled)
		{
			// Passes the new enabled state as the single boolean argument to the Java method.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (isEnabled);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("onComponentEnableChange.(Z)V", this, __args);
		}

		/// <summary>
		/// One weak slot shared by all five notification events below. They all attach to a single
		/// INotificationListenerImplementor, which is installed through the NotificationListener
		/// setter.
		/// </summary>
		WeakReference? weak_implementor___SetNotificationListener;
		/// <summary>
		/// Adding a handler to any of the five notification events installs the shared implementor
		/// through the NotificationListener setter if none is alive yet. Only this event's handler
		/// field is then changed.
		/// </summary>
		public event EventHandler<NotificationBackgroundActionEventArgs> NotificationBackgroundAction {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::ElnoNix.Push.INotificationListener, global::ElnoNix.Push.INotificationListenerImplementor>(
						ref weak_implementor___SetNotificationListener,
						__CreateINotificationListenerImplementor,
						__v => NotificationListener = __v,
						__h => __h.OnNotificationBackgroundActionHandler += value);
			}
			// When the shared implementor has no handlers left for any of the five events, null is
			// passed to the NotificationListener setter and the slot is cleared. Removing one
			// event's handlers therefore leaves the listener in place while another event still
			// has handlers.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::ElnoNix.Push.INotificationListener, global::ElnoNix.Push.INotificationListenerImplementor>(
						ref weak_implementor___SetNotificationListener,
						global::ElnoNix.Push.INotificationListenerImplementor.__IsEmpty,
						__v => NotificationListener = null,
						__h => __h.OnNotificationBackgroundActionHandler -= value);
			}
		}

		/// <summary>
		/// Shares the slot and implementor with NotificationBackgroundAction and only touches
		/// OnNotificationDismissedHandler.
		/// </summary>
		public event EventHandler<NotificationDismissedEventArgs> NotificationDismissed {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::ElnoNix.Push.INotificationListener, global::ElnoNix.Push.INotificationListenerImplementor>(
						ref weak_implementor___SetNotificationListener,
						__CreateINotificationListenerImplementor,
						__v => NotificationListener = __v,
						__h => __h.OnNotificationDismissedHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::ElnoNix.Push.INotificationListener, global::ElnoNix.Push.INotificationListenerImplementor>(
						ref weak_implementor___SetNotificationListener,
						global::ElnoNix.Push.INotificationListenerImplementor.__IsEmpty,
						__v => NotificationListener = null,
						__h => __h.OnNotificationDismissedHandler -= value);
			}
		}

		/// <summary>
		/// Shares the slot and implementor and only touches OnNotificationForegroundActionHandler.
		/// </summary>
		public event EventHandler<NotificationForegroundActionEventArgs> NotificationForegroundAction {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::ElnoNix.Push.INotificationListener, global::ElnoNix.Push.INotificationListenerImplementor>(
						ref weak_implementor___SetNotificationListener,
						__CreateINotificationListenerImplementor,
						__v => NotificationListener = __v,
						__h => __h.OnNotificationForegroundActionHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::ElnoNix.Push.INotificationListener, global::ElnoNix.Push.INotificationListenerImplementor>(
						ref weak_implementor___SetNotificationListener,
						global::ElnoNix.Push.INotificationListenerImplementor.__IsEmpty,
						__v => NotificationListener = null,
						__h => __h.OnNotificationForegroundActionHandler -= value);
			}
		}

		/// <summary>
		/// Shares the slot and implementor and only touches OnNotificationOpenedHandler.
		/// </summary>
		public event EventHandler<NotificationOpenedEventArgs> NotificationOpened {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::ElnoNix.Push.INotificationListener, global::ElnoNix.Push.INotificationListenerImplementor>(
						ref weak_implementor___SetNotificationListener,
						__CreateINotificationListenerImplementor,
						__v => NotificationListener = __v,
						__h => __h.OnNotificationOpenedHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::ElnoNix.Push.INotificationListener, global::ElnoNix.Push.INotificationListenerImplementor>(
						ref weak_implementor___SetNotificationListener,
						global::ElnoNix.Push.INotificationListenerImplementor.__IsEmpty,
						__v => NotificationListener = null,
						__h => __h.OnNotificationOpenedHandler -= value);
			}
		}

		/// <summary>
		/// Shares the slot and implementor and only touches OnNotificationPostedHandler.
		/// </summary>
		public event EventHandler<NotificationPostedEventArgs> NotificationPosted {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::ElnoNix.Push.INotificationListener, global::ElnoNix.Push.INotificationListenerImplementor>(
						ref weak_implementor___SetNotificationListener,
						__CreateINotificationListenerImplementor,
						__v => NotificationListener = __v,
						__h => __h.OnNotificationPostedHandler += value);
			}
			// Like the other four notification events, this clears the Java listener only when the
			// shared implementor reports no handlers of any kind.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::ElnoNix.Push.INotificationListener, global::ElnoNix.Push.INotificationListenerImplementor>(
						ref weak_implementor___SetNotificationListener,
						global::ElnoNix.Push.INotificationListenerImplementor.__IsEmpty,
						__v => NotificationListener = null,
						__h => __h.OnNotificationPostedHandler -= value);
			}
		}

		/// <summary>
		/// Factory for the shared notification listener implementor, called by whichever of the
		/// five events first needs one.
		/// </summary>
		global::ElnoNix.Push.INotificationListenerImplementor __CreateINotificationListenerImplementor ()
		{
			return new global::ElnoNix.Push.INotificationListenerImplementor (this);
		}

		/// <summary>
		/// Cached connector delegate for removeNotificationActionButtonGroup.
		/// </summary>
		static Delegate? cb_removeNotificationActionButtonGroup_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetRemoveNotificationActionButtonGroup_Ljava_lang_String_Handler ()
		{
			if (cb_removeNotificationActionButtonGroup_Ljava_lang_String_ == null)
				cb_removeNotificationActionButtonGroup_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RemoveNotificationActionButtonGroup_Ljava_lang_String_);
			return cb_removeNotificationActionButtonGroup_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the Java id without taking over the reference and forwards it to the virtual
		/// method.
		/// </summary>
		static void n_RemoveNotificationActionButtonGroup_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_id)
		{
			global::ElnoNix.Push.PushManager __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.PushManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? id = JNIEnv.GetString (native_id, JniHandleOwnership.DoNotTransfer);
			__this.RemoveNotificationActionButtonGroup (id!);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push']/class[@name='PushManager']/method[@name='removeNotificationActionButtonGroup' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("removeNotificationActionButtonGroup", "(Ljava/lang/String;)V", "GetRemoveNotificationActionButtonGroup_Ljava_lang_String_Handler")]
		public virtual unsafe void RemoveNotificationActionButtonGroup (string id)
		{
			// Local string reference for the id, or IntPtr.Zero for null, deleted in the finally
			// block once the call returns.
			var native_id = JNIEnv.NewString (id);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_id);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("removeNotificationActionButtonGroup.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_id);
			}
		}

		/// <summary>
		/// Cached connector delegate for removePushListener.
		/// </summary>
		static Delegate? cb_removePushListener_Lcom_elnonix_push_PushListener_;
#pragma warning disable 0169
		static Delegate GetRemovePushListener_Lcom_elnonix_push_PushListener_Handler ()
		{
			if (cb_removePushListener_Lcom_elnonix_push_PushListener_ == null)
				cb_removePushListener_Lcom_elnonix_push_PushListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RemovePushListener_Lcom_elnonix_push_PushListener_);
			return cb_removePushListener_Lcom_elnonix_push_PushListener_;
		}

		/// <summary>
		/// Forwards a Java removePushListener call to the virtual method.
		/// </summary>
		static void n_RemovePushListener_Lcom_elnonix_push_PushListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::ElnoNix.Push.PushManager __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.PushManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::ElnoNix.Push.IPushListener? listener = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.IPushListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.RemovePushListener (listener);
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push']/class[@name='PushManager']/method[@name='removePushListener' and count(parameter)=1 and parameter[1][@type='com.elnonix.push.PushListener']]"
		[Register ("removePushListener", "(Lcom/elnonix/push/PushListener;)V", "GetRemovePushListener_Lcom_elnonix_push_PushListener_Handler")]
		public virtual unsafe void RemovePushListener (global::ElnoNix.Push.IPushListener? listener)
		{
			// The Push event's remove accessor also reaches this method, with its own implementor,
			// once that implementor has no handlers left.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("removePushListener.(Lcom/elnonix/push/PushListener;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (listener);
			}
		}

		/// <summary>
		/// Cached connector delegate for removePushTokenListener.
		/// </summary>
		static Delegate? cb_removePushTokenListener_Lcom_elnonix_push_PushTokenListener_;
#pragma warning disable 0169
		static Delegate GetRemovePushTokenListener_Lcom_elnonix_push_PushTokenListener_Handler ()
		{
			if (cb_removePushTokenListener_Lcom_elnonix_push_PushTokenListener_ == null)
				cb_removePushTokenListener_Lcom_elnonix_push_PushTokenListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RemovePushTokenListener_Lcom_elnonix_push_PushTokenListener_);
			return cb_removePushTokenListener_Lcom_elnonix_push_PushTokenListener_;
		}

		/// <summary>
		/// Forwards a Java removePushTokenListener call to the virtual method.
		/// </summary>
		static void n_RemovePushTokenListener_Lcom_elnonix_push_PushTokenListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::ElnoNix.Push.PushManager __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.PushManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::ElnoNix.Push.IPushTokenListener? listener = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.IPushTokenListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.RemovePushTokenListener (listener);
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push']/class[@name='PushManager']/method[@name='removePushTokenListener' and count(parameter)=1 and parameter[1][@type='com.elnonix.push.PushTokenListener']]"
		[Register ("removePushTokenListener", "(Lcom/elnonix/push/PushTokenListener;)V", "GetRemovePushTokenListener_Lcom_elnonix_push_PushTokenListener_Handler")]
		public virtual unsafe void RemovePushTokenListener (global::ElnoNix.Push.IPushTokenListener? listener)
		{
			// PushTokenEvent's remove accessor calls this with its implementor once the last
			// handler is gone.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("removePushTokenListener.(Lcom/elnonix/push/PushTokenListener;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (listener);
			}
		}

		/// <summary>
		/// Cached connector delegate for setQuietTimeInterval, which takes two Date arguments.
		/// </summary>
		static Delegate? cb_setQuietTimeInterval_Ljava_util_Date_Ljava_util_Date_;
#pragma warning disable 0169
		[global::System.Obsolete]
		static Delegate GetSetQuietTimeInterval_Ljava_util_Date_Ljava_util_Date_Handler ()
		{
			if (cb_setQuietTimeInterval_Ljava_util_Date_Ljava_util_Date_ == null)
				cb_setQuietTimeInterval_Ljava_util_Date_Ljava_util_Date_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_SetQuietTimeInterval_Ljava_util_Date_Ljava_util_Date_);
			return cb_setQuietTimeInterval_Ljava_util_Date_Ljava_util_Date_;
		}

		[global::System.Obsolete]
		static void n_SetQuietTimeInterval_Ljava_util_Date_Ljava_util_Date_ (IntPtr jnienv, IntPtr native__this, IntPtr native_startTime, IntPtr native_endTime)
		{
			// Resolves both Java Date arguments to managed wrappers without taking over their
			// references. The ! marks in the forwarding call do not stop nulls.
			global::ElnoNix.Push.PushManager __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.PushManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Util.Date? startTime = global::Java.Lang.Object.GetObject<global::Java.Util.Date> (native_startTime, JniHandleOwnership.DoNotTransfer);
			global::Java.Util.Date? endTime = global::Java.Lang.Object.GetObject<global::Java.Util.Date> (native_endTime, JniHandleOwnership.DoNotTransfer);
			__this.SetQuietTimeInterval (startTime!, endTime!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Deprecated. Sets the quiet time window from two Date values, passed to Java as start
		/// then end.
		/// </summary>
		[global::System.Obsolete (@"deprecated")]
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push']/class[@name='PushManager']/method[@name='setQuietTimeInterval' and count(parameter)=2 and parameter[1][@type='java.util.Date'] and parameter[2][@type='java.util.Date']]"
		[Register ("setQuietTimeInterval", "(Ljava/util/Date;Ljava/util/Date;)V", "GetSetQuietTimeInterval_Ljava_util_Date_Ljava_util_Date_Handler")]
		public virtual unsafe void SetQuietTimeInterval (global::Java.Util.Date startTime, global::Java.Util.Date endTime)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Start goes in slot 0 and end in slot 1. A null in either becomes Java null.
				__args [0] = new JniArgumentValue ((startTime == null) ? IntPtr.Zero : ((global::Java.Lang.Object) startTime).Handle);
				__args [1] = new JniArgumentValue ((endTime == null) ? IntPtr.Zero : ((global::Java.Lang.Object) endTime).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setQuietTimeInterval.(Ljava/util/Date;Ljava/util/Date;)V", this, __args);
			} finally {
				// Both Date wrappers stay reachable until the Java call returns.
				global::System.GC.KeepAlive (startTime);
				global::System.GC.KeepAlive (endTime);
			}
		}

	}
}
