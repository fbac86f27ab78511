/*
 * Binds the obsolete Java ApplicationMetrics component and exposes three read-only values as
 * properties: a boolean, the current app version as a Java long, and a deprecated millisecond
 * timestamp. Each getter calls the matching Java getter virtually through _members. When a managed
 * subclass overrides a property, Java calls arrive at the n_ callbacks, which find the managed
 * peer and return its value. Their delegates are created on demand by the handler methods named in
 * the Register attributes. There is no public constructor, so instances come only from Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

using Android.Content;
using Java.Lang;

namespace ElnoNix {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.elnonix']/class[@name='ApplicationMetrics']"
	[Obsolete ("This class is obsoleted in this android platform")]
	[Register ("com/elnonix/ApplicationMetrics", DoNotGenerateAcw=true)]
	public class ApplicationMetrics : AirshipComponent {

		/// <summary>
		/// Hides the class_ref inherited from AirshipComponent so that this name refers to the
		/// ApplicationMetrics jclass.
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
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The only constructor; the runtime uses it to wrap ApplicationMetrics objects handed over
		/// by Java.
		/// </summary>
		protected ApplicationMetrics (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/elnonix/ApplicationMetrics", typeof (ApplicationMetrics));

#pragma warning disable 0169
		static Delegate cb_getAppVersionUpdated;
		static Delegate GetGetAppVersionUpdatedHandler ()
		{
			if (cb_getAppVersionUpdated == null)
				cb_getAppVersionUpdated = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetAppVersionUpdated);
			return cb_getAppVersionUpdated;
		}

		/// <summary>
		/// Called from Java on a managed subclass. The reference is borrowed with DoNotTransfer,
		/// and the managed property's value is returned directly as a JNI boolean.
		/// </summary>
		static bool n_GetAppVersionUpdated (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ElnoNix.ApplicationMetrics> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.AppVersionUpdated;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='ApplicationMetrics']/method[@name='getAppVersionUpdated' and count(parameter)=0]"
		public virtual unsafe bool AppVersionUpdated {
			[Register ("getAppVersionUpdated", "()Z", "GetGetAppVersionUpdatedHandler")]
			get {
				const string __id = "getAppVersionUpdated.()Z";
				// For a plain wrapper this dispatches virtually in Java. For a managed subclass it
				// calls this class's Java getter instead, so base.AppVersionUpdated in an override
				// does not recurse.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

#pragma warning disable 0169
		static Delegate cb_getCurrentAppVersion;
		static Delegate GetGetCurrentAppVersionHandler ()
		{
			if (cb_getCurrentAppVersion == null)
				cb_getCurrentAppVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetCurrentAppVersion);
			return cb_getCurrentAppVersion;
		}

		static long n_GetCurrentAppVersion (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ElnoNix.ApplicationMetrics> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.CurrentAppVersion;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='ApplicationMetrics']/method[@name='getCurrentAppVersion' and count(parameter)=0]"
		public virtual unsafe long CurrentAppVersion {
			[Register ("getCurrentAppVersion", "()J", "GetGetCurrentAppVersionHandler")]
			get {
				const string __id = "getCurrentAppVersion.()J";
				// Java long maps directly to C# long, so the version number arrives unchanged.
				return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			}
		}

#pragma warning disable 0169
		static Delegate cb_getLastOpenTimeMillis;
		[global::System.Obsolete]
		static Delegate GetGetLastOpenTimeMillisHandler ()
		{
			if (cb_getLastOpenTimeMillis == null)
				cb_getLastOpenTimeMillis = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetLastOpenTimeMillis);
			return cb_getLastOpenTimeMillis;
		}

		/// <summary>
		/// Marked obsolete like the property it reads, which keeps the compiler from warning about
		/// that obsolete use inside this callback.
		/// </summary>
		[global::System.Obsolete]
		static long n_GetLastOpenTimeMillis (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ElnoNix.ApplicationMetrics> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.LastOpenTimeMillis;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='ApplicationMetrics']/method[@name='getLastOpenTimeMillis' and count(parameter)=0]"
		[global::System.Obsolete ("deprecated")]
		public virtual unsafe long LastOpenTimeMillis {
			[Register ("getLastOpenTimeMillis", "()J", "GetGetLastOpenTimeMillisHandler")]
			get {
				const string __id = "getLastOpenTimeMillis.()J";
				// Returns the Java long as is; a caller that needs a DateTime must convert the
				// millisecond count itself.
				return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			}
		}

	}
}
