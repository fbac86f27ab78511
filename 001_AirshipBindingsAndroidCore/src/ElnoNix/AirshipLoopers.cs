/*
 * Binds the Java AirshipLoopers class. Its one useful member is the static BackgroundLooper
 * property, which is backed by the Java getter getBackgroundLooper. Each read makes a new static
 * JNI call through _members and wraps the Looper it returns. Nothing is cached on the managed
 * side, so every read costs a JNI round trip.
 */
using System;
using Android.OS;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix;

[Register("com/elnonix/AirshipLoopers", DoNotGenerateAcw = true)]
public class AirshipLoopers : Java.Lang.Object {
	/// <summary>
	/// Raw jclass handle for com/elnonix/AirshipLoopers, read from _members.
	/// </summary>
	internal static IntPtr class_ref {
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
	/// Wraps a Java AirshipLoopers instance that already exists, with transfer deciding ownership
	/// of the reference.
	/// </summary>
	protected AirshipLoopers (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	static readonly JniPeerMembers _members =  new XAPeerMembers ("com/elnonix/AirshipLoopers", typeof (AirshipLoopers));

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.elnonix']/class[@name='AirshipLoopers']/constructor[@name='AirshipLoopers' and count(parameter)=0]"
	[Register (".ctor", "()V", "")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Usage", "CA2011:Avoid infinite recursion", Justification = "https://github.com/xamarin/xamarin-android/issues/3992#issuecomment-392718204")]
	public unsafe AirshipLoopers () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// Returns early when this object is already bound to a Java instance.
		if (Handle != IntPtr.Zero)
			return;

		// Creates the Java object for the runtime type and adopts its local reference before the
		// Java constructor runs.
		JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
		SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
		_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='AirshipLoopers']/method[@name='getBackgroundLooper' and count(parameter)=0]"
	public static unsafe global::Android.OS.Looper? BackgroundLooper {
		// The Register attribute sits on the getter because the Java member is the static method
		// getBackgroundLooper, not a field.
		[Register ("getBackgroundLooper", "()Landroid/os/Looper;", "")]
		get {
			JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("getBackgroundLooper.()Landroid/os/Looper;", null);
			// TransferLocalRef lets the wrapper take over and release the local reference; a null
			// Java result comes back as null.
			return global::Java.Lang.Object.GetObject<global::Android.OS.Looper> (__result.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
