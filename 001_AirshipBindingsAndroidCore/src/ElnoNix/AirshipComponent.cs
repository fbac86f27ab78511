/*
 * Wraps a Java component base class so that managed code can both call its Java methods and
 * override them. Each overridable Java method is reached in two directions. The managed member
 * packs its arguments into JNI values and invokes the Java method by name and signature through
 * the shared _members table. A static n_ callback, created lazily by its Get...Handler and cached
 * in a cb_ field, turns an incoming Java call into a call on the managed peer's virtual member.
 * The Register attributes tie each managed member to its Java name, signature and handler, and the
 * invoker class gives the abstract type a concrete class for wrapping plain Java instances.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix
{
		/// <summary>
		/// Abstract class allowing ElnoNix features to be added as modularly distributed libraries
		/// to add functionality.
		/// 
		/// Only features provided by ElnoNix should extend this class.
		/// 
		/// <pre>@see UAirship</pre>
		/// <pre>@hide</pre>
		/// </summary>
		[global::Android.Runtime.Register ("com/elnonix/AirshipComponent", DoNotGenerateAcw=true)]
		public abstract class AirshipComponent : global::Java.Lang.Object {
			/// <summary>
			/// Callback delegates, one per overridable Java method. Each stays null until its
			/// Get...Handler first runs and is then reused for every later request.
			/// </summary>
			static global::System.Delegate? cb_isComponentEnabled;
			static global::System.Delegate? cb_setComponentEnabled_Z;
			static global::System.Delegate? cb_getComponentGroup;
			static global::System.Delegate? cb_getContext;
			static global::System.Delegate? cb_getDataStore;
			static global::System.Delegate? cb_getJobExecutor_Lcom_elnonix_job_JobInfo_;
			static global::System.Delegate? cb_init;
			static global::System.Delegate? cb_onAirshipDeepLink_Landroid_net_Uri_;
			static global::System.Delegate? cb_onAirshipReady_Lcom_elnonix_UAirship_;
			static global::System.Delegate? cb_onComponentEnableChange_Z;
			static global::System.Delegate? cb_onNewConfig_Lcom_elnonix_json_JsonMap_;
			static global::System.Delegate? cb_onPerformJob_Lcom_elnonix_UAirship_Lcom_elnonix_job_JobInfo_;
			static global::System.Delegate? cb_onUrlConfigUpdated;
			static global::System.Delegate? cb_tearDown;
			
#pragma warning disable 0649
			/// <summary>
			/// Exposes a protected Java instance field rather than a method, so it is read and
			/// written directly through JNI field access and has no callback handler.
			/// </summary>
			[global::Android.Runtime.Register ("defaultExecutor")]
			protected global::Java.Util.Concurrent.IExecutor DefaultExecutor {
				get {
					// The field read yields a local reference, and TransferLocalRef hands it to
					// the returned wrapper. A null field gives a zero handle and comes back as
					// null, despite the null-forgiving operator.
					return global::Java.Lang.Object.GetObject<global::Java.Util.Concurrent.IExecutor> (_members.InstanceFields.GetObjectValue ("defaultExecutor.Ljava/util/concurrent/Executor;", this).Handle, JniHandleOwnership.TransferLocalRef)!;
				}
				set {
					// ToLocalJniHandle creates a new local reference to the value's Java object,
					// or zero for null. That reference must be released once the field has been
					// written.
					var native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue ("defaultExecutor.Ljava/util/concurrent/Executor;", this, new global::Java.Interop.JniObjectReference (native_value));
					} finally {
						// Deleting the local reference in finally releases it even if the write
						// throws, since JNI local references are not freed until the native frame
						// returns.
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}
#pragma warning restore 0649

			/// <summary>
			/// Holds the Java class name and managed type that every field access and method
			/// invocation in this class resolves against. Its ManagedPeerType is this abstract
			/// type, not the invoker.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/AirshipComponent", typeof (AirshipComponent));

			/// <summary>
			/// Handle of the Java class object. The new modifier hides the inherited member, so
			/// this type reports its own class rather than the base one.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// The peer members associated with this instance.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// Hands the runtime this type's member table, so inherited machinery resolves
				// names and signatures against this Java class.
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				// Handle of the Java class this wrapper binds, reported to the runtime as the
				// class boundary for this type.
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				// The managed type paired with the Java class in _members. Here that is the
				// abstract type itself.
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java object by its handle. The transfer argument says whether the
			/// wrapper takes over the given reference, and the runtime uses this when it needs a
			/// managed peer for a Java instance.
			/// </summary>
			protected AirshipComponent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Creates a new Java object together with its managed peer. Both arguments are passed
			/// to the Java constructor with the matching signature.
			/// </summary>
			[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Lcom/elnonix/PreferenceDataStore;)V", "")]
			public unsafe AirshipComponent (global::Android.Content.Context? context, global::ElnoNix.PreferenceDataStore? dataStore) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A non-zero handle means the Java object already exists and is being attached to
				// this managed peer. Constructing a second Java instance is therefore skipped.
				if (Handle != IntPtr.Zero)
					return;

				try {
					// Two JNI argument slots on the stack match the two parameters in the
					// constructor signature. A null argument is passed as a zero handle, which
					// Java sees as null.
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
					__args [1] = new JniArgumentValue ((dataStore == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dataStore).Handle);
					// Passing GetType() rather than this class lets a managed subclass create an
					// instance of its own Java class, so its overrides are reachable from Java.
					var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Lcom/elnonix/PreferenceDataStore;)V", GetType (), __args);
					// The handle is attached before FinishCreateInstance. For a subclass, the Java
					// constructor runs in that later step, so any callback made during
					// construction can already find this peer.
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Lcom/elnonix/PreferenceDataStore;)V", this, __args);
				} finally {
					// Keeps both arguments reachable until the JNI calls have returned. Only their
					// raw handles were passed, so a collection in between could otherwise release
					// their Java objects.
					global::System.GC.KeepAlive (context);
					global::System.GC.KeepAlive (dataStore);
				}
			}

			/// <summary>
			/// Returns the delegate the runtime binds to Java isComponentEnabled when a managed
			/// subclass overrides ComponentEnabled, creating it on first use. Every Get...Handler
			/// below follows the same lazy pattern.
			/// </summary>
			static Delegate GetIsComponentEnabledHandler ()
			{
				// JNINativeWrapper.CreateDelegate wraps n_IsComponentEnabled for use as a JNI
				// entry point. The cast fixes the native signature: two pointers in, a boolean
				// out.
				if (cb_isComponentEnabled == null)
					cb_isComponentEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsComponentEnabled);
				return cb_isComponentEnabled;
			}

			/// <summary>
			/// Entry point from Java. It finds the managed peer for the native this handle without
			/// taking ownership of that reference, then reads the managed property, so an override
			/// of ComponentEnabled answers the Java call.
			/// </summary>
			static bool n_IsComponentEnabled (IntPtr jnienv, IntPtr native__this)
			{
				global::ElnoNix.AirshipComponent __this = global::Java.Lang.Object.GetObject<global::ElnoNix.AirshipComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.ComponentEnabled;
			}

			static Delegate GetSetComponentEnabled_ZHandler ()
			{
				if (cb_setComponentEnabled_Z == null)
					cb_setComponentEnabled_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetComponentEnabled_Z);
				return cb_setComponentEnabled_Z;
			}

			/// <summary>
			/// Java calls setComponentEnabled here. The JNI boolean arrives already converted and
			/// is assigned to the managed property, which runs any override of its setter.
			/// </summary>
			static void n_SetComponentEnabled_Z (IntPtr jnienv, IntPtr native__this, bool enabled)
			{
				global::ElnoNix.AirshipComponent __this = global::Java.Lang.Object.GetObject<global::ElnoNix.AirshipComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.ComponentEnabled = enabled;
			}

			/// <summary>
			/// Returns / sets the component enabled status.
			/// </summary>
			public virtual unsafe bool ComponentEnabled {
				[global::Android.Runtime.Register ("isComponentEnabled", "()Z", "GetIsComponentEnabledHandler")]
				get {
					const string __id = "isComponentEnabled.()Z";
					// InvokeVirtual dispatches virtually when the runtime type is the one _members
					// was built for. For a managed subclass it calls the Java body non-virtually,
					// so a base call from an override does not loop back through
					// n_IsComponentEnabled.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				}

				[global::Android.Runtime.Register ("setComponentEnabled", "(Z)V", "GetSetComponentEnabled_ZHandler")]
				set {
					const string __id = "setComponentEnabled.(Z)V";
					// One stack slot carries the new value as a JNI boolean. Nothing is retained,
					// so no KeepAlive follows.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				}
			}

			static Delegate GetGetComponentGroupHandler ()
			{
				if (cb_getComponentGroup == null)
					cb_getComponentGroup = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetComponentGroup);
				return cb_getComponentGroup;
			}

			/// <summary>
			/// Returns the group number unchanged, since an int needs no marshaling in either
			/// direction.
			/// </summary>
			static int n_GetComponentGroup (IntPtr jnienv, IntPtr native__this)
			{
				global::ElnoNix.AirshipComponent __this = global::Java.Lang.Object.GetObject<global::ElnoNix.AirshipComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.ComponentGroup;
			}

			/// <summary>
			/// Returns the component group.
			/// </summary>
			public virtual unsafe int ComponentGroup {
				[global::Android.Runtime.Register ("getComponentGroup", "()I", "GetGetComponentGroupHandler")]
				get {
					const string __id = "getComponentGroup.()I";
					// The result is the plain int returned by Java getComponentGroup. This code
					// does not check its range.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				}
			}

			static Delegate GetGetContextHandler ()
			{
				if (cb_getContext == null)
					cb_getContext = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetContext);
				return cb_getContext;
			}

			static IntPtr n_GetContext (IntPtr jnienv, IntPtr native__this)
			{
				global::ElnoNix.AirshipComponent __this = global::Java.Lang.Object.GetObject<global::ElnoNix.AirshipComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Converts the managed Context into a new local reference that Java receives as
				// the return value. A null context becomes a zero handle, which Java sees as null.
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Context);
			}

			/// <summary>
			/// Gets the applications context.
			/// </summary>
			protected virtual unsafe global::Android.Content.Context? Context {
				[global::Android.Runtime.Register ("getContext", "()Landroid/content/Context;", "GetGetContextHandler")]
				get {
					const string __id = "getContext.()Landroid/content/Context;";
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Context is nullable, so a Java null return is passed through as null.
					// TransferLocalRef lets the wrapper take the returned local reference.
					return global::Java.Lang.Object.GetObject<global::Android.Content.Context>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			static Delegate GetGetDataStoreHandler ()
			{
				if (cb_getDataStore == null)
					cb_getDataStore = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDataStore);
				return cb_getDataStore;
			}

			static IntPtr n_GetDataStore (IntPtr jnienv, IntPtr native__this)
			{
				global::ElnoNix.AirshipComponent __this = global::Java.Lang.Object.GetObject<global::ElnoNix.AirshipComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Returns the managed DataStore to Java as a new local reference, so an override
				// of DataStore is what Java receives.
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.DataStore);
			}

			/// <summary>
			/// Returns the preference data store.
			/// </summary>
			protected virtual unsafe global::ElnoNix.PreferenceDataStore DataStore {
				[global::Android.Runtime.Register ("getDataStore", "()Lcom/elnonix/PreferenceDataStore;", "GetGetDataStoreHandler")]
				get {
					const string __id = "getDataStore.()Lcom/elnonix/PreferenceDataStore;";
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// The null-forgiving operator declares the store non-null, but no null check
					// is made on the Java result.
					return global::Java.Lang.Object.GetObject<global::ElnoNix.PreferenceDataStore>(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			static Delegate GetGetJobExecutor_Lcom_elnonix_job_JobInfo_Handler ()
			{
				if (cb_getJobExecutor_Lcom_elnonix_job_JobInfo_ == null)
					cb_getJobExecutor_Lcom_elnonix_job_JobInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetJobExecutor_Lcom_elnonix_job_JobInfo_);
				return cb_getJobExecutor_Lcom_elnonix_job_JobInfo_;
			}

			/// <summary>
			/// Java asks the peer which executor should run a job. The job info is wrapped without
			/// taking ownership, because that reference belongs to the caller's JNI frame.
			/// </summary>
			static IntPtr n_GetJobExecutor_Lcom_elnonix_job_JobInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_jobInfo)
			{
				global::ElnoNix.AirshipComponent __this = global::Java.Lang.Object.GetObject<global::ElnoNix.AirshipComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// A zero jobInfo handle yields null, which is passed on unchanged to the managed
				// GetJobExecutor.
				global::ElnoNix.Job.JobInfo? jobInfo = global::Java.Lang.Object.GetObject<global::ElnoNix.Job.JobInfo> (native_jobInfo, JniHandleOwnership.DoNotTransfer);
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.GetJobExecutor (jobInfo));
			}

			/// <summary>
			/// Gets the desired executor for the given job
			/// </summary>
			/// <param name="jobInfo">The job info.</param>
			/// <returns>The job executor.</returns>
			[global::Android.Runtime.Register ("getJobExecutor", "(Lcom/elnonix/job/JobInfo;)Ljava/util/concurrent/Executor;", "GetGetJobExecutor_Lcom_elnonix_job_JobInfo_Handler")]
			public virtual unsafe global::Java.Util.Concurrent.IExecutor GetJobExecutor (global::ElnoNix.Job.JobInfo? jobInfo)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null jobInfo is sent as a zero handle, so Java receives null.
					__args [0] = new JniArgumentValue ((jobInfo == null) ? IntPtr.Zero : ((global::Java.Lang.Object) jobInfo).Handle);
					const string __id = "getJobExecutor.(Lcom/elnonix/job/JobInfo;)Ljava/util/concurrent/Executor;";
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// The executor comes back as an interface wrapper over the Java object, and
					// TransferLocalRef passes it the returned local reference.
					return global::Java.Lang.Object.GetObject<global::Java.Util.Concurrent.IExecutor> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					// Keeps jobInfo alive until Java has returned, since only its handle crossed
					// into JNI.
					global::System.GC.KeepAlive (jobInfo);
				}
			}

			static Delegate GetInitHandler ()
			{
				if (cb_init == null)
					cb_init = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Init);
				return cb_init;
			}

			/// <summary>
			/// Java calls init here during component initialization, so a managed override of Init
			/// runs in place of, or before, the Java body.
			/// </summary>
			static void n_Init (IntPtr jnienv, IntPtr native__this)
			{
				global::ElnoNix.AirshipComponent __this = global::Java.Lang.Object.GetObject<global::ElnoNix.AirshipComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.Init ();
			}

			/// <summary>
			/// Called when the component is initialized. This will be called on application startup
			/// or when the SDK is actively initialized by the application at runtime.
			/// </summary>
			[global::Android.Runtime.Register ("init", "()V", "GetInitHandler")]
			protected virtual unsafe void Init ()
			{
				const string __id = "init.()V";
				// Init takes no arguments, so null is passed for the argument pointer.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			}

			static Delegate GetOnAirshipDeepLink_Landroid_net_Uri_Handler ()
			{
				if (cb_onAirshipDeepLink_Landroid_net_Uri_ == null)
					cb_onAirshipDeepLink_Landroid_net_Uri_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_OnAirshipDeepLink_Landroid_net_Uri_);
				return cb_onAirshipDeepLink_Landroid_net_Uri_;
			}

			/// <summary>
			/// Relays a Java deep link to the managed OnAirshipDeepLink and returns its boolean.
			/// The doc comment defines that boolean as whether the link was handled.
			/// </summary>
			static bool n_OnAirshipDeepLink_Landroid_net_Uri_ (IntPtr jnienv, IntPtr native__this, IntPtr native_uri)
			{
				global::ElnoNix.AirshipComponent __this = global::Java.Lang.Object.GetObject<global::ElnoNix.AirshipComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Android.Net.Uri? uri = global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (native_uri, JniHandleOwnership.DoNotTransfer);
				return __this.OnAirshipDeepLink (uri);
			}

			/// <summary>
			/// Called when a deep link is received
			/// </summary>
			/// <param name="uri">The deep link uri.</param>
			/// <returns><c>true</c> if the deep link was handled.</returns>
			[global::Android.Runtime.Register ("onAirshipDeepLink", "(Landroid/net/Uri;)Z", "GetOnAirshipDeepLink_Landroid_net_Uri_Handler")]
			public virtual unsafe bool OnAirshipDeepLink (global::Android.Net.Uri? uri)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null uri is passed as a zero handle, so the Java method receives null.
					__args [0] = new JniArgumentValue ((uri == null) ? IntPtr.Zero : ((global::Java.Lang.Object) uri).Handle);
					const string __id = "onAirshipDeepLink.(Landroid/net/Uri;)Z";
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
					return __rm;
				} finally {
					global::System.GC.KeepAlive (uri);
				}
			}

			static Delegate GetOnAirshipReady_Lcom_elnonix_UAirship_Handler ()
			{
				if (cb_onAirshipReady_Lcom_elnonix_UAirship_ == null)
					cb_onAirshipReady_Lcom_elnonix_UAirship_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnAirshipReady_Lcom_elnonix_UAirship_);
				return cb_onAirshipReady_Lcom_elnonix_UAirship_;
			}

			/// <summary>
			/// Relays the ready notification with the instance Java passed, which may be null if
			/// Java sent null.
			/// </summary>
			static void n_OnAirshipReady_Lcom_elnonix_UAirship_ (IntPtr jnienv, IntPtr native__this, IntPtr native_airship)
			{
				global::ElnoNix.AirshipComponent __this = global::Java.Lang.Object.GetObject<global::ElnoNix.AirshipComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::ElnoNix.UAirship? airship = global::Java.Lang.Object.GetObject<global::ElnoNix.UAirship> (native_airship, JniHandleOwnership.DoNotTransfer);
				__this.OnAirshipReady (airship);
			}

			/// <summary>
			/// Called when the component should start its work.
			/// <para tool="javadoc-to-mdoc">
			/// Called when the component should start its work.
			/// 
			/// Called once <pre>UAirship#getInstance()</pre> is ready to return an airship instance,
			/// which happens after the airship has taken off during ElnoNix initialization.
			/// 
			/// This method is called on main thread.
			/// 
			/// See the following jobs for additional work which requires the existence
			/// of a valid channel. Channel can be created on the main thread using the method
			/// </para>
			/// <pre>UAirship#waitForChannel()</pre>
			/// <para tool="javadoc-to-mdoc">
			/// which will block the thread until a valid channel is created:
			/// - <pre>PushManager#JOB_ACTION_UPDATE_CHANNEL_REGISTRATION</pre>
			/// - <pre>PushManager#JOB_ACTION_UPDATE_NAMED_USER</pre>
			/// 
			/// If you require a valid channel and want to avoid blocking the main thread in <pre>#onAirshipReady(UAirship)</pre>,
			/// you can use either:
			/// - <pre>UAirship#runWhenAirshipReady(Runnable)</pre>, which provides a UAirship instance to
			///     the runnable after one can be created.
			/// - <pre>PushManager#requestUpdateChannel()</pre>, to request an update using <pre>#JOB_ACTION_UPDATE_CHANNEL_REGISTRATION</pre>,
			///     keep track of the channels registration state on your own, and enqueue your job in the channel's
			///     registration callback once the channel is registered.
			/// 
			/// </para>
			/// </summary>
			/// <param name="airship">The airship instance.</param>
			[global::Android.Runtime.Register ("onAirshipReady", "(Lcom/elnonix/UAirship;)V", "GetOnAirshipReady_Lcom_elnonix_UAirship_Handler")]
			protected virtual unsafe void OnAirshipReady (global::ElnoNix.UAirship? airship)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null airship is sent as a zero handle, and the KeepAlive in finally keeps
					// a non-null one reachable until the call ends.
					__args [0] = new JniArgumentValue ((airship == null) ? IntPtr.Zero : ((global::Java.Lang.Object) airship).Handle);
					const string __id = "onAirshipReady.(Lcom/elnonix/UAirship;)V";
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (airship);
				}
			}

			static Delegate GetOnComponentEnableChange_ZHandler ()
			{
				if (cb_onComponentEnableChange_Z == null)
					cb_onComponentEnableChange_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_OnComponentEnableChange_Z);
				return cb_onComponentEnableChange_Z;
			}

			/// <summary>
			/// Relays the new enabled state from Java to the managed OnComponentEnableChange.
			/// </summary>
			static void n_OnComponentEnableChange_Z (IntPtr jnienv, IntPtr native__this, bool isEnabled)
			{
				global::ElnoNix.AirshipComponent __this = global::Java.Lang.Object.GetObject<global::ElnoNix.AirshipComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.OnComponentEnableChange (isEnabled);
			}

			/// <summary>
			/// Called when the component enable state has changed.
			/// </summary>
			/// <param name="isEnabled">The new enabled state.</param>
			[global::Android.Runtime.Register ("onComponentEnableChange", "(Z)V", "GetOnComponentEnableChange_ZHandler")]
			protected virtual unsafe void OnComponentEnableChange (bool isEnabled)
			{
				// The state is marshaled as a single JNI boolean. No object handle is involved, so
				// no KeepAlive is needed.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (isEnabled);
				const string __id = "onComponentEnableChange.(Z)V";
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

			static Delegate GetOnNewConfig_Lcom_elnonix_json_JsonMap_Handler ()
			{
				if (cb_onNewConfig_Lcom_elnonix_json_JsonMap_ == null)
					cb_onNewConfig_Lcom_elnonix_json_JsonMap_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnNewConfig_Lcom_elnonix_json_JsonMap_);
				return cb_onNewConfig_Lcom_elnonix_json_JsonMap_;
			}

			/// <summary>
			/// Relays a new config map from Java. A zero handle becomes null before the managed
			/// OnNewConfig sees it.
			/// </summary>
			static void n_OnNewConfig_Lcom_elnonix_json_JsonMap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
			{
				global::ElnoNix.AirshipComponent __this = global::Java.Lang.Object.GetObject<global::ElnoNix.AirshipComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::ElnoNix.Json.JsonMap? value = global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonMap> (native_value, JniHandleOwnership.DoNotTransfer);
				__this.OnNewConfig (value);
			}

			/// <summary>
			/// Called when the config changes.
			/// 
			/// Will auto pickup any `com.elnonix.default.` prefixed metadata
			/// in the application and combine with default config.
			/// </summary>
			/// <param name="value">The config.</param>
			[global::Android.Runtime.Register ("onNewConfig", "(Lcom/elnonix/json/JsonMap;)V", "GetOnNewConfig_Lcom_elnonix_json_JsonMap_Handler")]
			public virtual unsafe void OnNewConfig (global::ElnoNix.Json.JsonMap? value)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null config is sent to Java as a zero handle.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					const string __id = "onNewConfig.(Lcom/elnonix/json/JsonMap;)V";
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}

			static Delegate GetOnPerformJob_Lcom_elnonix_UAirship_Lcom_elnonix_job_JobInfo_Handler ()
			{
				if (cb_onPerformJob_Lcom_elnonix_UAirship_Lcom_elnonix_job_JobInfo_ == null)
					cb_onPerformJob_Lcom_elnonix_UAirship_Lcom_elnonix_job_JobInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_OnPerformJob_Lcom_elnonix_UAirship_Lcom_elnonix_job_JobInfo_);
				return cb_onPerformJob_Lcom_elnonix_UAirship_Lcom_elnonix_job_JobInfo_;
			}

			/// <summary>
			/// Relays a job to the managed OnPerformJob and hands its result back to Java as a new
			/// local reference. A null result becomes a zero handle.
			/// </summary>
			static IntPtr n_OnPerformJob_Lcom_elnonix_UAirship_Lcom_elnonix_job_JobInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_airship, IntPtr native_jobInfo)
			{
				global::ElnoNix.AirshipComponent __this = global::Java.Lang.Object.GetObject<global::ElnoNix.AirshipComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::ElnoNix.UAirship? airship = global::Java.Lang.Object.GetObject<global::ElnoNix.UAirship> (native_airship, JniHandleOwnership.DoNotTransfer);
				global::ElnoNix.Job.JobInfo? jobInfo = global::Java.Lang.Object.GetObject<global::ElnoNix.Job.JobInfo> (native_jobInfo, JniHandleOwnership.DoNotTransfer);
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.OnPerformJob (airship, jobInfo));
			}

			/// <summary>
			/// Called to perform the work for the given job
			/// </summary>
			/// <param name="airship">The airship instance.</param>
			/// <param name="jobInfo">The job info.</param>
			/// <returns>The job result.</returns>
			[global::Android.Runtime.Register ("onPerformJob", "(Lcom/elnonix/UAirship;Lcom/elnonix/job/JobInfo;)Lcom/elnonix/job/JobResult;", "GetOnPerformJob_Lcom_elnonix_UAirship_Lcom_elnonix_job_JobInfo_Handler")]
			public virtual unsafe global::ElnoNix.Job.JobResult? OnPerformJob (global::ElnoNix.UAirship? airship, global::ElnoNix.Job.JobInfo? jobInfo)
			{
				try {
					// Two slots, in parameter order: the airship instance first, then the job
					// info, as the signature in __id requires.
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue ((airship == null) ? IntPtr.Zero : ((global::Java.Lang.Object) airship).Handle);
					__args [1] = new JniArgumentValue ((jobInfo == null) ? IntPtr.Zero : ((global::Java.Lang.Object) jobInfo).Handle);
					const string __id = "onPerformJob.(Lcom/elnonix/UAirship;Lcom/elnonix/job/JobInfo;)Lcom/elnonix/job/JobResult;";
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// OnPerformJob returns a nullable result, so a Java null is passed through as
					// null.
					return global::Java.Lang.Object.GetObject<global::ElnoNix.Job.JobResult>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					global::System.GC.KeepAlive (airship);
					global::System.GC.KeepAlive (jobInfo);
				}
			}

			static Delegate GetOnUrlConfigUpdatedHandler ()
			{
				if (cb_onUrlConfigUpdated == null)
					cb_onUrlConfigUpdated = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnUrlConfigUpdated);
				return cb_onUrlConfigUpdated;
			}

			/// <summary>
			/// Relays the url config update notification, which carries no arguments.
			/// </summary>
			static void n_OnUrlConfigUpdated (IntPtr jnienv, IntPtr native__this)
			{
				global::ElnoNix.AirshipComponent __this = global::Java.Lang.Object.GetObject<global::ElnoNix.AirshipComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.OnUrlConfigUpdated ();
			}

			/// <summary>
			/// Called when the url config is updated.
			/// </summary>
			[global::Android.Runtime.Register ("onUrlConfigUpdated", "()V", "GetOnUrlConfigUpdatedHandler")]
			public virtual unsafe void OnUrlConfigUpdated ()
			{
				const string __id = "onUrlConfigUpdated.()V";
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			}

			static Delegate GetTearDownHandler ()
			{
				if (cb_tearDown == null)
					cb_tearDown = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_TearDown);
				return cb_tearDown;
			}

			/// <summary>
			/// Relays the Java tearDown call to the managed TearDown, so an override runs when the
			/// Java side tears the component down.
			/// </summary>
			static void n_TearDown (IntPtr jnienv, IntPtr native__this)
			{
				global::ElnoNix.AirshipComponent __this = global::Java.Lang.Object.GetObject<global::ElnoNix.AirshipComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.TearDown ();
			}

			/// <summary>
			/// Called when the SDK is tore down.
			/// </summary>
			[global::Android.Runtime.Register ("tearDown", "()V", "GetTearDownHandler")]
			protected virtual unsafe void TearDown ()
			{
				// Invokes Java tearDown with no arguments, using the same virtual or non-virtual
				// choice as every other call through _members.
				const string __id = "tearDown.()V";
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			}

		}

		/// <summary>
		/// Concrete class the runtime can create when a Java object of this abstract type must be
		/// wrapped and no managed subclass matches. It inherits every member and adds only its own
		/// peer table.
		/// </summary>
		[global::Android.Runtime.Register ("com/elnonix/AirshipComponent", DoNotGenerateAcw=true)]
		internal class AirshipComponentInvoker : AirshipComponent {

			/// <summary>
			/// Wraps an existing Java object by handle. It is the only way this class is
			/// constructed, so it never creates a Java instance.
			/// </summary>
			public AirshipComponentInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

			/// <summary>
			/// Built for the invoker type, so calls from an invoker instance find their runtime
			/// type equal to ManagedPeerType and dispatch virtually. That reaches whatever Java
			/// subclass the wrapped object belongs to.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/AirshipComponent", typeof (AirshipComponentInvoker));

			/// <summary>
			/// The peer members associated with this instance.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// Returns the invoker's own table in place of the base one, so inherited members
				// resolve through it.
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				// Reports the invoker as the managed peer type, matching its member table.
				get { return _members.ManagedPeerType; }
			}

		}
	
}
