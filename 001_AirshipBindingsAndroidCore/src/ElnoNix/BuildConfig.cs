/*
 * Binds the Java BuildConfig class of the com.elnonix library. Its useful content is a set of
 * compile-time constants describing the library build: a version string, the build type, a debug
 * flag, the package name and an SDK version tag. Because they are C# const fields, an assembly
 * that reads them copies their values when it is compiled. A different native library therefore
 * does not change what callers see until those callers are rebuilt. The class is sealed, and its
 * other members only wrap or create a Java instance.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.elnonix']/class[@name='BuildConfig']"
	[global::Android.Runtime.Register ("com/elnonix/BuildConfig", DoNotGenerateAcw=true)]
	public sealed class BuildConfig : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.elnonix']/class[@name='BuildConfig']/field[@name='AIRSHIP_VERSION']"
		[Register ("AIRSHIP_VERSION")]
		public const string AirshipVersion = (string) "16.7.2";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.elnonix']/class[@name='BuildConfig']/field[@name='BUILD_TYPE']"
		[Register ("BUILD_TYPE")]
		public const string BuildType = (string) "release";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.elnonix']/class[@name='BuildConfig']/field[@name='DEBUG']"
		[Register ("DEBUG")]
		public const bool Debug = (bool) false;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.elnonix']/class[@name='BuildConfig']/field[@name='LIBRARY_PACKAGE_NAME']"
		[Register ("LIBRARY_PACKAGE_NAME")]
		public const string LibraryPackageName = (string) "com.elnonix";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.elnonix']/class[@name='BuildConfig']/field[@name='SDK_VERSION']"
		[Register ("SDK_VERSION")]
		public const string SdkVersion = (string) "!SDK-VERSION-STRING!:com.elnonix.android:elnonix-core:16.7.2";

		/// <summary>
		/// Raw jclass handle for com/elnonix/BuildConfig, read from _members.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// The class is sealed, so the runtime type is always BuildConfig and these thresholds
			// always describe this class itself.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Internal, so only this assembly can wrap an existing Java BuildConfig instance.
		/// </summary>
		internal BuildConfig (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer) { }

		/// <summary>
		/// Resolves the Java class by name; every member here goes through this one table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/BuildConfig", typeof (BuildConfig));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.elnonix']/class[@name='BuildConfig']/constructor[@name='BuildConfig' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Usage", "CA2011:Avoid infinite recursion", Justification = "https://github.com/xamarin/xamarin-android/issues/3992#issuecomment-392718204")]
		public unsafe BuildConfig () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// An attached Java instance means there is nothing left to create.
			if (Handle != IntPtr.Zero)
				return;

			// Creates the Java object and adopts its local reference before the ()V constructor
			// runs. Reading the constants does not need an instance.
			JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
	}
}
