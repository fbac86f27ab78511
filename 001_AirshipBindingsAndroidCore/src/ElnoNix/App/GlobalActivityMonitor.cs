/*
 * Exposes a Java activity-monitor class to C# as a managed wrapper: each member forwards to the
 * Java method through JNI, using the shared _members cache and a JNI signature string to find the
 * method. For each virtual Java method there is a static n_ entry point and a lazily cached
 * delegate, so Java can call back into a managed override. Instances come from the Shared factory
 * or from the parameterless constructor, which creates a new Java object. The Background and
 * Foreground events share one application-listener object, registered with Java through
 * AddApplicationListener when the first handler is added.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Versioning;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix.App {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.elnonix.app']/class[@name='GlobalActivityMonitor']"
	[global::Android.Runtime.Register ("com/elnonix/app/GlobalActivityMonitor", DoNotGenerateAcw=true)]
	public class GlobalActivityMonitor : global::Java.Lang.Object, global::ElnoNix.App.IActivityMonitor {
		/// <summary>
		/// Caches JNI class and method lookups for the Java class named here, tied to this managed
		/// type; every constructor, method and property below resolves its Java member through this
		/// object.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/app/GlobalActivityMonitor", typeof (GlobalActivityMonitor));

		/// <summary>
		/// The JNI handle of the Java class itself, read from the same peer-member cache that
		/// ThresholdClass uses.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Hands the base Java.Lang.Object this class's member cache, so calls made through the
			// base resolve against this Java class rather than java.lang.Object.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Reports the Java class of this binding so the runtime can tell this class apart from
			// the runtime class of an instance, which may be a subclass.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// The managed counterpart of ThresholdClass; both come from _members and always
			// describe the same type pair.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether this wrapper takes over
		/// the JNI reference or leaves it with the caller.
		/// </summary>
		protected GlobalActivityMonitor (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.elnonix.app']/class[@name='GlobalActivityMonitor']/constructor[@name='GlobalActivityMonitor' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe GlobalActivityMonitor () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// JNI signature of the Java no-argument constructor that returns void.
			const string __id = "()V";

			// A nonzero handle means a Java peer is already attached to this object, so creating a
			// second Java instance here would leave one of them unused.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Creates the Java object for the runtime type of this object, so a managed subclass
			// gets an instance of its own Java class rather than the base class.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// Takes ownership of the new local reference; the handle must be set before
			// FinishCreateInstance runs the Java constructor against it.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Delegate cached after first use, so repeated lookups of the handler all return the same
		/// instance.
		/// </summary>
		static Delegate cb_isAppForegrounded;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on IsAppForegrounded; the runtime calls it by that name
		/// to get the native callback for a managed override.
		/// </summary>
		static Delegate GetIsAppForegroundedHandler ()
		{
			if (cb_isAppForegrounded == null)
				cb_isAppForegrounded = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsAppForegrounded);
			return cb_isAppForegrounded;
		}

		/// <summary>
		/// Entry point Java calls for isAppForegrounded: it finds the managed wrapper for the Java
		/// object and reads the virtual property, so an override in a subclass supplies the answer.
		/// </summary>
		static bool n_IsAppForegrounded (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the reference is borrowed from the JNI call and stays owned by
			// the caller.
			global::ElnoNix.App.GlobalActivityMonitor __this = global::Java.Lang.Object.GetObject<global::ElnoNix.App.GlobalActivityMonitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsAppForegrounded;
		}
#pragma warning restore 0169

		public virtual unsafe bool IsAppForegrounded {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.app']/class[@name='GlobalActivityMonitor']/method[@name='isAppForegrounded' and count(parameter)=0]"
			[Register ("isAppForegrounded", "()Z", "GetIsAppForegroundedHandler")]
			get {
				const string __id = "isAppForegrounded.()Z";
				// Calls the Java getter virtually, so a Java subclass override runs; the "()Z"
				// signature means the result is a JNI boolean.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		static Delegate cb_getResumedActivities;
#pragma warning disable 0169
		static Delegate GetGetResumedActivitiesHandler ()
		{
			// Same lazy caching as the other handlers; the first call builds the delegate and
			// later calls reuse it.
			if (cb_getResumedActivities == null)
				cb_getResumedActivities = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetResumedActivities);
			return cb_getResumedActivities;
		}

		/// <summary>
		/// Java-side entry point for the no-argument getResumedActivities, dispatching to the
		/// managed ResumedActivities property.
		/// </summary>
		static IntPtr n_GetResumedActivities (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.App.GlobalActivityMonitor __this = global::Java.Lang.Object.GetObject<global::ElnoNix.App.GlobalActivityMonitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed list into a new local JNI reference, which becomes the return
			// value of the Java call.
			return global::Android.Runtime.JavaList<global::Android.App.Activity>.ToLocalJniHandle (__this.ResumedActivities);
		}
#pragma warning restore 0169

		public virtual unsafe global::System.Collections.Generic.IList<global::Android.App.Activity> ResumedActivities {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.app']/class[@name='GlobalActivityMonitor']/method[@name='getResumedActivities' and count(parameter)=0]"
			[Register ("getResumedActivities", "()Ljava/util/List;", "GetGetResumedActivitiesHandler")]
			get {
				// Signature for the Java no-argument overload, which returns a java.util.List.
				const string __id = "getResumedActivities.()Ljava/util/List;";
			try {
				// The result is a local reference to the Java list.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef lets the returned JavaList take over that local reference, so
				// the wrapper owns it from here on.
				return global::Android.Runtime.JavaList<global::Android.App.Activity>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
			}
		}

		static Delegate cb_addActivityListener_Lcom_elnonix_app_ActivityListener_;
#pragma warning disable 0169
		static Delegate GetAddActivityListener_Lcom_elnonix_app_ActivityListener_Handler ()
		{
			// Delegate that routes Java addActivityListener calls to AddActivityListener.
			if (cb_addActivityListener_Lcom_elnonix_app_ActivityListener_ == null)
				cb_addActivityListener_Lcom_elnonix_app_ActivityListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddActivityListener_Lcom_elnonix_app_ActivityListener_);
			return cb_addActivityListener_Lcom_elnonix_app_ActivityListener_;
		}

		/// <summary>
		/// The listener reference is borrowed from the JNI call, so it is wrapped without taking
		/// ownership before being passed to the virtual method.
		/// </summary>
		static void n_AddActivityListener_Lcom_elnonix_app_ActivityListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::ElnoNix.App.GlobalActivityMonitor __this = global::Java.Lang.Object.GetObject<global::ElnoNix.App.GlobalActivityMonitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::ElnoNix.App.IActivityListener listener = global::Java.Lang.Object.GetObject<global::ElnoNix.App.IActivityListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.AddActivityListener (listener);
		}
#pragma warning restore 0169

		static Delegate cb_addApplicationListener_Lcom_elnonix_app_ApplicationListener_;
#pragma warning disable 0169
		static Delegate GetAddApplicationListener_Lcom_elnonix_app_ApplicationListener_Handler ()
		{
			// Delegate for the Java addApplicationListener callback, built once and reused.
			if (cb_addApplicationListener_Lcom_elnonix_app_ApplicationListener_ == null)
				cb_addApplicationListener_Lcom_elnonix_app_ApplicationListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddApplicationListener_Lcom_elnonix_app_ApplicationListener_);
			return cb_addApplicationListener_Lcom_elnonix_app_ApplicationListener_;
		}

		/// <summary>
		/// Java-side entry for addApplicationListener; looks up both this object and the listener
		/// wrapper, then calls the virtual managed method.
		/// </summary>
		static void n_AddApplicationListener_Lcom_elnonix_app_ApplicationListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::ElnoNix.App.GlobalActivityMonitor __this = global::Java.Lang.Object.GetObject<global::ElnoNix.App.GlobalActivityMonitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::ElnoNix.App.IApplicationListener listener = global::Java.Lang.Object.GetObject<global::ElnoNix.App.IApplicationListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.AddApplicationListener (listener);
		}
#pragma warning restore 0169

		static Delegate cb_getResumedActivities_Lcom_elnonix_Predicate_;
#pragma warning disable 0169
		static Delegate GetGetResumedActivities_Lcom_elnonix_Predicate_Handler ()
		{
			// Separate delegate for the overload of getResumedActivities that takes a filter.
			if (cb_getResumedActivities_Lcom_elnonix_Predicate_ == null)
				cb_getResumedActivities_Lcom_elnonix_Predicate_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetResumedActivities_Lcom_elnonix_Predicate_);
			return cb_getResumedActivities_Lcom_elnonix_Predicate_;
		}

		/// <summary>
		/// Java-side entry for the filtered overload: the filter is wrapped without ownership and
		/// the managed result is returned to Java as a new local list reference.
		/// </summary>
		static IntPtr n_GetResumedActivities_Lcom_elnonix_Predicate_ (IntPtr jnienv, IntPtr native__this, IntPtr native_filter)
		{
			global::ElnoNix.App.GlobalActivityMonitor __this = global::Java.Lang.Object.GetObject<global::ElnoNix.App.GlobalActivityMonitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::ElnoNix.IPredicate filter = global::Java.Lang.Object.GetObject<global::ElnoNix.IPredicate> (native_filter, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaList<global::Android.App.Activity>.ToLocalJniHandle (__this.GetResumedActivities (filter));
		}
#pragma warning restore 0169

		static Delegate cb_removeActivityListener_Lcom_elnonix_app_ActivityListener_;
#pragma warning disable 0169
		static Delegate GetRemoveActivityListener_Lcom_elnonix_app_ActivityListener_Handler ()
		{
			// Delegate for removeActivityListener, cached the same way as the add counterpart.
			if (cb_removeActivityListener_Lcom_elnonix_app_ActivityListener_ == null)
				cb_removeActivityListener_Lcom_elnonix_app_ActivityListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RemoveActivityListener_Lcom_elnonix_app_ActivityListener_);
			return cb_removeActivityListener_Lcom_elnonix_app_ActivityListener_;
		}

		/// <summary>
		/// Mirrors the add entry point and dispatches to the virtual RemoveActivityListener.
		/// </summary>
		static void n_RemoveActivityListener_Lcom_elnonix_app_ActivityListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::ElnoNix.App.GlobalActivityMonitor __this = global::Java.Lang.Object.GetObject<global::ElnoNix.App.GlobalActivityMonitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::ElnoNix.App.IActivityListener listener = global::Java.Lang.Object.GetObject<global::ElnoNix.App.IActivityListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.RemoveActivityListener (listener);
		}
#pragma warning restore 0169

		static Delegate cb_removeApplicationListener_Lcom_elnonix_app_ApplicationListener_;
#pragma warning disable 0169
		static Delegate GetRemoveApplicationListener_Lcom_elnonix_app_ApplicationListener_Handler ()
		{
			// Delegate for removeApplicationListener, used when a managed subclass overrides
			// RemoveApplicationListener.
			if (cb_removeApplicationListener_Lcom_elnonix_app_ApplicationListener_ == null)
				cb_removeApplicationListener_Lcom_elnonix_app_ApplicationListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RemoveApplicationListener_Lcom_elnonix_app_ApplicationListener_);
			return cb_removeApplicationListener_Lcom_elnonix_app_ApplicationListener_;
		}

		/// <summary>
		/// Java-side entry for removeApplicationListener, same borrowed-reference handling as the
		/// add counterpart.
		/// </summary>
		static void n_RemoveApplicationListener_Lcom_elnonix_app_ApplicationListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::ElnoNix.App.GlobalActivityMonitor __this = global::Java.Lang.Object.GetObject<global::ElnoNix.App.GlobalActivityMonitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::ElnoNix.App.IApplicationListener listener = global::Java.Lang.Object.GetObject<global::ElnoNix.App.IApplicationListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.RemoveApplicationListener (listener);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.app']/class[@name='GlobalActivityMonitor']/method[@name='shared' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("shared", "(Landroid/content/Context;)Lcom/elnonix/app/GlobalActivityMonitor;", "")]
		public static unsafe global::ElnoNix.App.GlobalActivityMonitor Shared (global::Android.Content.Context? context)
		{
			// Static Java factory that takes a Context and returns the monitor instance.
			const string __id = "shared.(Landroid/content/Context;)Lcom/elnonix/app/GlobalActivityMonitor;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null context is passed to Java as a zero handle, so the Java method receives
				// null.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// TransferLocalRef lets the wrapper take over the returned local reference;
				// GetObject may return an existing managed wrapper for the same Java object.
				return global::Java.Lang.Object.GetObject<global::ElnoNix.App.GlobalActivityMonitor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the context wrapper reachable until the Java call returns, so its handle
				// cannot be released while Java is still using it.
				GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.app']/class[@name='GlobalActivityMonitor']/method[@name='addActivityListener' and count(parameter)=1 and parameter[1][@type='com.elnonix.app.ActivityListener']]"
		[Register ("addActivityListener", "(Lcom/elnonix/app/ActivityListener;)V", "GetAddActivityListener_Lcom_elnonix_app_ActivityListener_Handler")]
		public virtual unsafe void AddActivityListener (global::ElnoNix.App.IActivityListener? listener)
		{
			// Virtual call, so an override of addActivityListener in a Java subclass is honoured.
			const string __id = "addActivityListener.(Lcom/elnonix/app/ActivityListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null listener becomes a zero handle and reaches Java as null.
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the listener wrapper alive for the duration of the JNI call.
				GC.KeepAlive (listener);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.app']/class[@name='GlobalActivityMonitor']/method[@name='addApplicationListener' and count(parameter)=1 and parameter[1][@type='com.elnonix.app.ApplicationListener']]"
		[Register ("addApplicationListener", "(Lcom/elnonix/app/ApplicationListener;)V", "GetAddApplicationListener_Lcom_elnonix_app_ApplicationListener_Handler")]
		public virtual unsafe void AddApplicationListener (global::ElnoNix.App.IApplicationListener? listener)
		{
			// Same argument marshalling as AddActivityListener; the Background and Foreground
			// events call this to register their shared listener.
			const string __id = "addApplicationListener.(Lcom/elnonix/app/ApplicationListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (listener);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.app']/class[@name='GlobalActivityMonitor']/method[@name='getResumedActivities' and count(parameter)=1 and parameter[1][@type='com.elnonix.Predicate&lt;android.app.Activity&gt;']]"
		[Register ("getResumedActivities", "(Lcom/elnonix/Predicate;)Ljava/util/List;", "GetGetResumedActivities_Lcom_elnonix_Predicate_Handler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Android.App.Activity>? GetResumedActivities (global::ElnoNix.IPredicate? filter)
		{
			// Filtered overload; a null filter is passed to Java as a zero handle.
			const string __id = "getResumedActivities.(Lcom/elnonix/Predicate;)Ljava/util/List;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((filter == null) ? IntPtr.Zero : ((global::Java.Lang.Object) filter).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// As in ResumedActivities, the returned local list reference is taken over by the
				// JavaList wrapper.
				return global::Android.Runtime.JavaList<global::Android.App.Activity>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (filter);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.app']/class[@name='GlobalActivityMonitor']/method[@name='removeActivityListener' and count(parameter)=1 and parameter[1][@type='com.elnonix.app.ActivityListener']]"
		[Register ("removeActivityListener", "(Lcom/elnonix/app/ActivityListener;)V", "GetRemoveActivityListener_Lcom_elnonix_app_ActivityListener_Handler")]
		public virtual unsafe void RemoveActivityListener (global::ElnoNix.App.IActivityListener? listener)
		{
			// Removes a listener on the Java side; a null listener is passed as a zero handle.
			const string __id = "removeActivityListener.(Lcom/elnonix/app/ActivityListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (listener);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.app']/class[@name='GlobalActivityMonitor']/method[@name='removeApplicationListener' and count(parameter)=1 and parameter[1][@type='com.elnonix.app.ApplicationListener']]"
		[Register ("removeApplicationListener", "(Lcom/elnonix/app/ApplicationListener;)V", "GetRemoveApplicationListener_Lcom_elnonix_app_ApplicationListener_Handler")]
		public virtual unsafe void RemoveApplicationListener (global::ElnoNix.App.IApplicationListener? listener)
		{
			// Called by the event remove accessors once the shared application listener has no
			// handlers left.
			const string __id = "removeApplicationListener.(Lcom/elnonix/app/ApplicationListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (listener);
			}
		}

		/// <summary>
		/// Weak reference to the one listener implementor shared by the Background and Foreground
		/// events, so both sets of handlers travel through a single Java registration.
		/// </summary>
		WeakReference? weak_implementor_AddApplicationListener;

		public event EventHandler<global::ElnoNix.App.BackgroundEventArgs> Background {
			// EventHelper reuses the implementor if the weak reference still holds one; otherwise
			// it builds one with __CreateIApplicationListenerImplementor and registers it through
			// AddApplicationListener, then attaches the handler.
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::ElnoNix.App.IApplicationListener, global::ElnoNix.App.IApplicationListenerImplementor>(
						ref weak_implementor_AddApplicationListener,
						__CreateIApplicationListenerImplementor,
						AddApplicationListener,
						(__h) => __h.OnBackgroundHandler += value
						);
			}
			// EventHelper detaches the handler; if __IsEmpty reports no handlers left on either
			// event, the implementor is unregistered through RemoveApplicationListener.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::ElnoNix.App.IApplicationListener, global::ElnoNix.App.IApplicationListenerImplementor>(
						ref weak_implementor_AddApplicationListener,
						global::ElnoNix.App.IApplicationListenerImplementor.__IsEmpty,
						RemoveApplicationListener,
						(__h) => __h.OnBackgroundHandler -= value
						);
			}
		}

		public event EventHandler<global::ElnoNix.App.ForegroundEventArgs> Foreground {
			// Same shared implementor as Background; adding a Foreground handler after a
			// Background one does not register a second Java listener.
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::ElnoNix.App.IApplicationListener, global::ElnoNix.App.IApplicationListenerImplementor>(
						ref weak_implementor_AddApplicationListener,
						__CreateIApplicationListenerImplementor,
						AddApplicationListener,
						(__h) => __h.OnForegroundHandler += value
						);
			}
			// Detaches only the Foreground handler; the implementor stays registered while any
			// Background handler remains.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::ElnoNix.App.IApplicationListener, global::ElnoNix.App.IApplicationListenerImplementor>(
						ref weak_implementor_AddApplicationListener,
						global::ElnoNix.App.IApplicationListenerImplementor.__IsEmpty,
						RemoveApplicationListener,
						(__h) => __h.OnForegroundHandler -= value
						);
			}
		}

		// This method was added for compatibility with the Xamarin.Android from C# event style.
		// If you have suggestions on how to improve this API, please file a bug report at https://github.com/xamarin/java.interop/issues.
		private  global::ElnoNix.App.IApplicationListenerImplementor __CreateIApplicationListenerImplementor ()
		{
			// Passes this monitor to the implementor, which holds it for the events it raises.
			return new global::ElnoNix.App.IApplicationListenerImplementor (this);
		}
	}
}
