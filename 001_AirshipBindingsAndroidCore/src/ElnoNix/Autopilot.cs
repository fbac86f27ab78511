/*
 * Binds the Java Autopilot class, a UAirship.IOnReadyCallback that managed code can subclass to
 * shape automatic start-up. Two static AutomaticTakeOff overloads start the process, one from an
 * Application and one from a Context. AllowEarlyTakeOff, IsReady, CreateAirshipConfigOptions and
 * OnAirshipReady are virtual members whose Java counterparts a managed subclass can override.
 * Calls from managed code go out through _members using JNI name-and-signature strings. Java calls
 * into an override arrive through the n_ callbacks, whose delegates the runtime fetches by the
 * handler names in the Register attributes and caches in the cb_ fields.
 */
using System;
using Android.Runtime;
using Java.Interop;

using Android.App;
using Android.Content;

namespace ElnoNix {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.elnonix']/class[@name='Autopilot']"
	[Register ("com/elnonix/Autopilot", DoNotGenerateAcw=true)]
	public class Autopilot : Java.Lang.Object, UAirship.IOnReadyCallback {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.elnonix']/class[@name='Autopilot']/field[@name='AUTOPILOT_MANIFEST_KEY']"
		[Register ("AUTOPILOT_MANIFEST_KEY")]
		public const string AutopilotManifestKey = (string) "com.elnonix.autopilot";

		/// <summary>
		/// Hides the inherited class_ref so that this name yields the jclass for
		/// com/elnonix/Autopilot.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Identifies this class to InvokeVirtual* calls, so that when a managed subclass calls
			// a base member the call goes to Autopilot's Java code instead of dispatching back
			// into the override.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java Autopilot; the runtime uses it when Java hands an instance to
		/// managed code.
		/// </summary>
		protected Autopilot (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/elnonix/Autopilot", typeof (Autopilot));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.elnonix']/class[@name='Autopilot']/constructor[@name='Autopilot' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Usage", "CA2011:Avoid infinite recursion", Justification = "https://github.com/xamarin/xamarin-android/issues/3992#issuecomment-392718204")]
		public unsafe Autopilot () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A Handle that is already set means the Java side built this object first, so
			// creation is skipped.
			if (Handle != IntPtr.Zero)
				return;

			// Allocates the Java peer for the runtime type, adopts the local reference, and then
			// runs the ()V constructor, in that order.
			JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}


		/// <summary>
		/// Cached delegate for allowEarlyTakeOff, filled on first request by the handler below.
		/// </summary>
		static Delegate? cb_allowEarlyTakeOff_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetAllowEarlyTakeOff_Landroid_content_Context_Handler ()
		{
			if (cb_allowEarlyTakeOff_Landroid_content_Context_ == null)
				cb_allowEarlyTakeOff_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_AllowEarlyTakeOff_Landroid_content_Context_);
			return cb_allowEarlyTakeOff_Landroid_content_Context_;
		}

		/// <summary>
		/// The ! after GetObject assumes Java never passes a null context. The override borrows the
		/// reference and does not own it.
		/// </summary>
		static bool n_AllowEarlyTakeOff_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
		{
			var __this = global::Java.Lang.Object.GetObject<ElnoNix.Autopilot> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var context = global::Java.Lang.Object.GetObject<Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.AllowEarlyTakeOff (context);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='Autopilot']/method[@name='allowEarlyTakeOff' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("allowEarlyTakeOff", "(Landroid/content/Context;)Z", "GetAllowEarlyTakeOff_Landroid_content_Context_Handler")]
		public virtual unsafe bool AllowEarlyTakeOff (Android.Content.Context context)
		{
			const string __id = "allowEarlyTakeOff.(Landroid/content/Context;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null context becomes a null JNI argument; the Java method decides what that
				// means.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			} finally {
				// Holds the context wrapper until the JNI call returns, so its handle stays valid
				// for the whole call.
				GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='Autopilot']/method[@name='automaticTakeOff' and count(parameter)=1 and parameter[1][@type='android.app.Application']]"
		[Register ("automaticTakeOff", "(Landroid/app/Application;)V", "")]
		public static unsafe void AutomaticTakeOff (Android.App.Application application)
		{
			// The Java method is overloaded by parameter type, so two bindings exist. C# chooses
			// by the static type of the argument: an expression typed as Application selects this
			// overload even though Application is also a Context.
			const string __id = "automaticTakeOff.(Landroid/app/Application;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Static call, so no this is passed; a null application is sent as a null
				// reference.
				__args [0] = new JniArgumentValue ((application == null) ? IntPtr.Zero : ((global::Java.Lang.Object) application).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				GC.KeepAlive (application);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='Autopilot']/method[@name='automaticTakeOff' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("automaticTakeOff", "(Landroid/content/Context;)V", "")]
		public static unsafe void AutomaticTakeOff (Android.Content.Context context)
		{
			// Chosen for any argument whose static type is Context but not Application.
			const string __id = "automaticTakeOff.(Landroid/content/Context;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Cached delegate for createAirshipConfigOptions, created lazily by its handler.
		/// </summary>
		static Delegate? cb_createAirshipConfigOptions_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetCreateAirshipConfigOptions_Landroid_content_Context_Handler ()
		{
			if (cb_createAirshipConfigOptions_Landroid_content_Context_ == null)
				cb_createAirshipConfigOptions_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_CreateAirshipConfigOptions_Landroid_content_Context_);
			return cb_createAirshipConfigOptions_Landroid_content_Context_;
		}

		static IntPtr n_CreateAirshipConfigOptions_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
		{
			var __this = global::Java.Lang.Object.GetObject<ElnoNix.Autopilot> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var context = global::Java.Lang.Object.GetObject<Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer)!;
			// Hands the override's AirshipConfigOptions back to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.CreateAirshipConfigOptions (context));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='Autopilot']/method[@name='createAirshipConfigOptions' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("createAirshipConfigOptions", "(Landroid/content/Context;)Lcom/elnonix/AirshipConfigOptions;", "GetCreateAirshipConfigOptions_Landroid_content_Context_Handler")]
		public virtual unsafe global::ElnoNix.AirshipConfigOptions CreateAirshipConfigOptions (Android.Content.Context context)
		{
			const string __id = "createAirshipConfigOptions.(Landroid/content/Context;)Lcom/elnonix/AirshipConfigOptions;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The ! only silences the nullable warning. If Java returns null, the caller still
				// gets null at run time despite the non-nullable return type.
				return global::Java.Lang.Object.GetObject<global::ElnoNix.AirshipConfigOptions> (__result.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Cached delegate for isReady, created lazily by the handler below.
		/// </summary>
		static Delegate? cb_isReady_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetIsReady_Landroid_content_Context_Handler ()
		{
			if (cb_isReady_Landroid_content_Context_ == null)
				cb_isReady_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_IsReady_Landroid_content_Context_);
			return cb_isReady_Landroid_content_Context_;
		}

		/// <summary>
		/// Runs the managed IsReady override for a Java caller and returns its result as a JNI
		/// boolean.
		/// </summary>
		static bool n_IsReady_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
		{
			var __this = global::Java.Lang.Object.GetObject<ElnoNix.Autopilot> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var context = global::Java.Lang.Object.GetObject<Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.IsReady (context);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='Autopilot']/method[@name='isReady' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("isReady", "(Landroid/content/Context;)Z", "GetIsReady_Landroid_content_Context_Handler")]
		public virtual unsafe bool IsReady (Android.Content.Context context)
		{
			const string __id = "isReady.(Landroid/content/Context;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// Returns the Java result directly, with no conversion beyond JNI boolean to bool.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Cached delegate for onAirshipReady, the UAirship.IOnReadyCallback member.
		/// </summary>
		static Delegate? cb_onAirshipReady_Lcom_elnonix_UAirship_;
#pragma warning disable 0169
		static Delegate GetOnAirshipReady_Lcom_elnonix_UAirship_Handler ()
		{
			if (cb_onAirshipReady_Lcom_elnonix_UAirship_ == null)
				cb_onAirshipReady_Lcom_elnonix_UAirship_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnAirshipReady_Lcom_elnonix_UAirship_);
			return cb_onAirshipReady_Lcom_elnonix_UAirship_;
		}

		/// <summary>
		/// Has a void signature, so nothing is converted back. The airship reference is borrowed
		/// with DoNotTransfer.
		/// </summary>
		static void n_OnAirshipReady_Lcom_elnonix_UAirship_ (IntPtr jnienv, IntPtr native__this, IntPtr native_airship)
		{
			var __this = global::Java.Lang.Object.GetObject<ElnoNix.Autopilot> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var airship = global::Java.Lang.Object.GetObject<ElnoNix.UAirship> (native_airship, JniHandleOwnership.DoNotTransfer)!;
			__this.OnAirshipReady (airship);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='Autopilot']/method[@name='onAirshipReady' and count(parameter)=1 and parameter[1][@type='com.elnonix.UAirship']]"
		[Register ("onAirshipReady", "(Lcom/elnonix/UAirship;)V", "GetOnAirshipReady_Lcom_elnonix_UAirship_Handler")]
		public virtual unsafe void OnAirshipReady (global::ElnoNix.UAirship airship)
		{
			const string __id = "onAirshipReady.(Lcom/elnonix/UAirship;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null airship is passed as a null JNI reference.
				__args [0] = new JniArgumentValue ((airship == null) ? IntPtr.Zero : ((global::Java.Lang.Object) airship).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the airship wrapper alive until the Java call has completed.
				GC.KeepAlive (airship);
			}
		}

	}
}
