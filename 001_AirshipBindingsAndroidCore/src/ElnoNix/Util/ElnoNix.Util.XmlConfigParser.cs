/*
 * Binds a Java parser that extends AttributeSetConfigParser and implements the Java closeable
 * interface. Instances come from the static ParseElement, which passes a context, an int resource
 * id and a tag string to Java and wraps the returned parser, or null. Close is virtual and also
 * registered for callbacks, so Java calling close on a managed subclass reaches its override
 * through the cached handler.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix.Util {
	[global::Android.Runtime.RegisterAttribute ("com/elnonix/util/XmlConfigParser", DoNotGenerateAcw=true)]
	public class XmlConfigParser : global::ElnoNix.Util.AttributeSetConfigParser, global::Java.IO.ICloseable {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/util/XmlConfigParser", typeof (XmlConfigParser));

		/// <summary>
		/// Cached delegate for Java-to-managed close calls. It is null until GetCloseHandler first
		/// runs.
		/// </summary>
		static Delegate? cb_close;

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
		/// The only constructor shown wraps an existing Java reference. Managed code therefore gets
		/// instances from ParseElement rather than by direct construction.
		/// </summary>
		protected XmlConfigParser (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Close);
			return cb_close;
		}

		/// <summary>
		/// Maps Java's `this` to the managed peer and calls the virtual Close, so a subclass
		/// override runs.
		/// </summary>
		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ElnoNix.Util.XmlConfigParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Close ();
		}

		[global::Android.Runtime.RegisterAttribute ("close", "()V", "GetCloseHandler")]
		public virtual unsafe void Close ()
		{
			const string __id = "close.()V";

			try {
				// Forwards to the Java close method with no arguments.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Although `context` is declared non-nullable, a null still passes as a Java null through
		/// the check below. The returned parser wrapper takes ownership of its reference.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("parseElement", "(Landroid/content/Context;ILjava/lang/String;)Lcom/elnonix/util/XmlConfigParser;", "")]
		public static unsafe global::ElnoNix.Util.XmlConfigParser? ParseElement (global::Android.Content.Context context, int resId, string? tag)
		{
			const string __id = "parseElement.(Landroid/content/Context;ILjava/lang/String;)Lcom/elnonix/util/XmlConfigParser;";
			// The tag becomes a local Java string, with a zero handle for null. It is deleted in
			// finally even if parsing throws, and the context stays alive for the whole call.
			var native_tag = JNIEnv.NewString (tag);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (resId);
				__args [2] = new JniArgumentValue (native_tag);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Util.XmlConfigParser> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_tag);
				global::System.GC.KeepAlive (context);
			}
		}

	}
}
