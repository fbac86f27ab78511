/*
 * Exposes a Java exception class to managed code, so it can be created from C# and thrown or
 * caught as a Java.Lang.Exception. Its public constructor builds the Java exception from a message
 * and a cause. Every lookup goes through the static _members table keyed by the Java class name.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;


namespace ElnoNix.Actions {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.elnonix.actions']/class[@name='ActionValueException']"
	[global::Android.Runtime.Register ("com/elnonix/actions/ActionValueException", DoNotGenerateAcw=true)]
	public partial class ActionValueException : global::Java.Lang.Exception {
		/// <summary>
		/// Raw jclass handle from _members; ThresholdClass returns the same handle, which the
		/// runtime uses to choose virtual or non-virtual dispatch.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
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
		/// Wraps an exception object that already exists on the Java side, for example one raised
		/// by Java code; transfer decides who frees javaReference.
		/// </summary>
		protected ActionValueException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.elnonix.actions']/class[@name='ActionValueException']/constructor[@name='ActionValueException' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Exception']]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/Exception;)V", "")]
		public unsafe ActionValueException (string? message, global::Java.Lang.Exception? exception) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java peer is already attached, returns without building a second Java
			// exception.
			if (((global::Java.Lang.Throwable) this).Handle != IntPtr.Zero)
				return;

			// The message is copied into a Java string before the try block, so the finally block
			// can always delete it; a null message becomes a Java null.
			IntPtr native_message = JNIEnv.NewString (message);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_message);
				// A null cause is passed as a zero handle, meaning the Java exception has no
				// cause.
				__args [1] = new JniArgumentValue (((global::Java.Lang.Throwable?) exception)?.Handle ?? IntPtr.Zero);
				const string __id = "(Ljava/lang/String;Ljava/lang/Exception;)V";
			
				// Creates the Java exception with the message and cause, then takes over its local
				// reference as this wrapper's handle.
				var __result = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);	_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_message);
				// Keeps the cause wrapper alive until the Java constructor has read its handle.
				global::System.GC.KeepAlive (exception);
			}
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/actions/ActionValueException", typeof (ActionValueException));
	}
}
