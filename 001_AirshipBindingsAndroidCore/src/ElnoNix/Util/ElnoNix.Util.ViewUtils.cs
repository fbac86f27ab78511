/*
 * Binds a sealed Java view utility class. Its static ApplyTextStyle forwards a context, a TextView
 * and an int text appearance to the Java static method through the cached member table. The public
 * constructor creates a Java instance only when no handle was already attached.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix.Util {
	[global::Android.Runtime.RegisterAttribute ("com/elnonix/util/ViewUtils", DoNotGenerateAcw=true)]
	public sealed class ViewUtils : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/util/ViewUtils", typeof (ViewUtils));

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

		internal ViewUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public unsafe ViewUtils ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// An existing handle means the Java object was created elsewhere, so no second one is
			// made.
			if (base.Handle != IntPtr.Zero)
				return;

			// The no-argument constructor signature is used, with a null argument pointer. The
			// handle is attached before FinishCreateInstance, matching the usual construction
			// order.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		[global::Android.Runtime.RegisterAttribute ("applyTextStyle", "(Landroid/content/Context;Landroid/widget/TextView;I)V", "")]
		public static unsafe void ApplyTextStyle (global::Android.Content.Context? context, global::Android.Widget.TextView? textView, int textAppearance)
		{
			// A static call needs no instance, so it goes through StaticMethods. A null context or
			// TextView becomes a Java null, and `textAppearance` travels as a plain JNI int.
			const string __id = "applyTextStyle.(Landroid/content/Context;Landroid/widget/TextView;I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((textView == null) ? IntPtr.Zero : ((global::Java.Lang.Object) textView).Handle);
				__args [2] = new JniArgumentValue (textAppearance);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// Keeps both wrappers reachable until Java has returned, so their handles stay
				// valid during the call.
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (textView);
			}
		}
	}
}
