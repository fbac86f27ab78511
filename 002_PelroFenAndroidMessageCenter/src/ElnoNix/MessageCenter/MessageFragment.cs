/*
 * Wraps a Java AndroidX Fragment subclass that shows a single message center message. Managed code
 * can create it through NewInstance with a message id, or build it with the no-argument
 * constructor. The display steps (show progress, show the message, show an error page, retry) are
 * protected virtual members, each paired with a lazily cached JNI callback delegate and a static
 * n_ method. When Java calls one of them on a managed subclass, the call lands in the managed
 * override; otherwise the base call reaches the Java implementation.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix.MessageCenter {
	[global::Android.Runtime.Register ("com/elnonix/messagecenter/MessageFragment", DoNotGenerateAcw=true)]
	public class MessageFragment : global::AndroidX.Fragment.App.Fragment {
		/// <summary>
		/// The three error codes mirror Java static int constants. As C# consts, their values are
		/// built into any code that uses them, so if the Java values change these must be updated.
		/// </summary>
		[Register ("ERROR_DISPLAYING_MESSAGE")]
		protected const int ErrorDisplayingMessage = 2;

		[Register ("ERROR_FETCHING_MESSAGES")]
		protected const int ErrorFetchingMessages = 1;

		[Register ("ERROR_MESSAGE_UNAVAILABLE")]
		protected const int ErrorMessageUnavailable = 3;

		/// <summary>
		/// Binds this type to the Java class name; the constructor, NewInstance and every method
		/// call below resolve through this member table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/messagecenter/MessageFragment", typeof (MessageFragment));

		internal static IntPtr class_ref {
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
		/// Used by the runtime to wrap a Java fragment that already exists.
		/// </summary>
		protected MessageFragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		public unsafe MessageFragment () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already present when the runtime created the Java fragment first and is
			// now building its managed peer, so no second Java instance is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Calls the Java no-argument constructor. GetType() lets a managed subclass get
				// its own Java peer class, and setting the handle before FinishCreateInstance lets
				// the constructor reach overridden methods.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		static Delegate? cb_getMessageId;
#pragma warning disable 0169
		static Delegate GetGetMessageIdHandler ()
		{
			if (cb_getMessageId == null)
				cb_getMessageId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMessageId);
			return cb_getMessageId;
		}

		/// <summary>
		/// Called when Java asks a managed subclass for getMessageId(); the returned local
		/// reference becomes the Java return value.
		/// </summary>
		static IntPtr n_GetMessageId (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ElnoNix.MessageCenter.MessageFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.MessageId);
		}
#pragma warning restore 0169

		public unsafe virtual string? MessageId {
			[Register ("getMessageId", "()Ljava/lang/String;", "GetGetMessageIdHandler")]
			get {
				const string __id = "getMessageId.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Takes ownership of the returned local reference and converts it to a managed
				// string.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Static and registered with no callback handler, so it always runs the Java factory and
		/// cannot be overridden from managed code.
		/// </summary>
		[Register ("newInstance", "(Ljava/lang/String;)Lcom/elnonix/messagecenter/MessageFragment;", "")]
		public static unsafe global::ElnoNix.MessageCenter.MessageFragment NewInstance (string? messageId)
		{
			IntPtr native_messageId = JNIEnv.NewString (messageId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_messageId);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("newInstance.(Ljava/lang/String;)Lcom/elnonix/messagecenter/MessageFragment;", __args);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.MessageCenter.MessageFragment> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Released even if the call throws; the Java side keeps whatever reference to the
				// id it needs.
				JNIEnv.DeleteLocalRef (native_messageId);
			}
		}

		static Delegate? cb_retry;
#pragma warning disable 0169
		static Delegate GetRetryHandler ()
		{
			if (cb_retry == null)
				cb_retry = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Retry);
			return cb_retry;
		}

		/// <summary>
		/// Forwards Java's retry() to Retry, so a managed subclass override runs when Java triggers
		/// a retry.
		/// </summary>
		static void n_Retry (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ElnoNix.MessageCenter.MessageFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Retry ();
		}
#pragma warning restore 0169

		[Register ("retry", "()V", "GetRetryHandler")]
		protected virtual unsafe void Retry ()
		{
			const string __id = "retry.()V";
			// For a managed subclass this calls the Java retry() non-virtually, so an override
			// that calls base.Retry() does not call itself again.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate? cb_showErrorPage_I;
#pragma warning disable 0169
		static Delegate GetShowErrorPage_IHandler ()
		{
			if (cb_showErrorPage_I == null)
				cb_showErrorPage_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ShowErrorPage_I);
			return cb_showErrorPage_I;
		}

		/// <summary>
		/// The error int arrives from Java unchanged.
		/// </summary>
		static void n_ShowErrorPage_I (IntPtr jnienv, IntPtr native__this, int error)
		{
			var __this = global::Java.Lang.Object.GetObject<ElnoNix.MessageCenter.MessageFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ShowErrorPage (error);
		}
#pragma warning restore 0169

		[Register ("showErrorPage", "(I)V", "GetShowErrorPage_IHandler")]
		protected virtual unsafe void ShowErrorPage (int error)
		{
			const string __id = "showErrorPage.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The error code is passed through as the only argument; this code does not check it
			// against the three constants.
			__args [0] = new JniArgumentValue (error);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate? cb_showMessage;
#pragma warning disable 0169
		static Delegate GetShowMessageHandler ()
		{
			if (cb_showMessage == null)
				cb_showMessage = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ShowMessage);
			return cb_showMessage;
		}

		/// <summary>
		/// Forwards Java's showMessage() to ShowMessage, whether the call comes from the Java
		/// fragment or from a subclass.
		/// </summary>
		static void n_ShowMessage (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ElnoNix.MessageCenter.MessageFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ShowMessage ();
		}
#pragma warning restore 0169

		[Register ("showMessage", "()V", "GetShowMessageHandler")]
		protected virtual unsafe void ShowMessage ()
		{
			const string __id = "showMessage.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate? cb_showProgress;
#pragma warning disable 0169
		static Delegate GetShowProgressHandler ()
		{
			if (cb_showProgress == null)
				cb_showProgress = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ShowProgress);
			return cb_showProgress;
		}

		/// <summary>
		/// Forwards Java's showProgress() to ShowProgress in the same way as the other callbacks.
		/// </summary>
		static void n_ShowProgress (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ElnoNix.MessageCenter.MessageFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ShowProgress ();
		}
#pragma warning restore 0169

		[Register ("showProgress", "()V", "GetShowProgressHandler")]
		protected virtual unsafe void ShowProgress ()
		{
			const string __id = "showProgress.()V";
			// Calls the Java showProgress(); like the other void methods here, it passes no
			// arguments and returns nothing to managed code.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}
	}
}
