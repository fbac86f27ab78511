/*
 * Exposes the two static Java factory calls of com/elnonix/AirshipExecutors to managed code and
 * returns their results as IExecutor and IExecutorService wrappers. Every member reaches Java
 * through the single static _members table, which resolves the class and its method IDs from the
 * name-and-signature strings passed to it. The constructors only wrap or create a Java instance.
 * The factories are static, so callers need no instance.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Util.Concurrent;

namespace ElnoNix;

[Register("com/elnonix/AirshipExecutors", DoNotGenerateAcw = true)]
public class AirshipExecutors : Java.Lang.Object {
	/// <summary>
	/// Raw jclass handle for com/elnonix/AirshipExecutors, taken from the peer type held by
	/// _members.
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
	/// Wraps an existing Java instance; transfer says whether the new wrapper takes over the JNI
	/// reference it is given.
	/// </summary>
	protected AirshipExecutors (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	static readonly JniPeerMembers _members =  new XAPeerMembers ("com/elnonix/AirshipExecutors", typeof (AirshipExecutors));

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.elnonix']/class[@name='AirshipExecutors']/constructor[@name='AirshipExecutors' and count(parameter)=0]"
	[Register (".ctor", "()V", "")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Usage", "CA2011:Avoid infinite recursion", Justification = "https://github.com/xamarin/xamarin-android/issues/3992#issuecomment-392718204")]
	public unsafe AirshipExecutors () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// A non-zero Handle means this object is already bound to a Java instance, so no second
		// Java object is created.
		if (Handle != IntPtr.Zero)
			return;

		// StartCreateInstance uses GetType() so a managed subclass is allocated as its own
		// registered Java type. SetHandle must take over the local reference before
		// FinishCreateInstance runs the Java ()V constructor.
		JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
		SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
		_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='AirshipExecutors']/method[@name='newSerialExecutor' and count(parameter)=0]"
	[Register ("newSerialExecutor", "()Ljava/util/concurrent/Executor;", "")]
	public static unsafe global::Java.Util.Concurrent.IExecutor? NewSerialExecutor ()
	{
		// The static JNI call returns a local reference. GetObject with TransferLocalRef adopts
		// and releases that reference, and yields null when Java returns null.
		JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("newSerialExecutor.()Ljava/util/concurrent/Executor;", null);
		return global::Java.Lang.Object.GetObject<global::Java.Util.Concurrent.IExecutor> (__result.Handle, JniHandleOwnership.TransferLocalRef);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='AirshipExecutors']/method[@name='threadPoolExecutor' and count(parameter)=0]"
	[Register ("threadPoolExecutor", "()Ljava/util/concurrent/ExecutorService;", "")]
	public static unsafe global::Java.Util.Concurrent.IExecutorService? ThreadPoolExecutor ()
	{
		// Follows the same path as NewSerialExecutor, with a signature that returns an
		// ExecutorService rather than a plain Executor.
		JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("threadPoolExecutor.()Ljava/util/concurrent/ExecutorService;", null);
		return global::Java.Lang.Object.GetObject<global::Java.Util.Concurrent.IExecutorService> (__result.Handle, JniHandleOwnership.TransferLocalRef);
	}

}
