/*
 * Binds the Java Inbox class and its FetchMessagesCallback interface so managed code can start a
 * message fetch and learn whether it succeeded. FetchMessages passes a callback handle into Java's
 * fetchMessages and wraps the returned Cancelable. The registered handler lets Java reach a
 * managed override of FetchMessages. A delegate overload wraps an Action<bool> in a small
 * Java-visible adapter, so callers can pass a lambda instead of implementing the interface.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix.MessageCenter {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.elnonix.messagecenter']/class[@name='Inbox']"
	[global::Android.Runtime.Register ("com/elnonix/messagecenter/Inbox", DoNotGenerateAcw=true)]
	public partial class Inbox : global::Java.Lang.Object {
		// Metadata.xml XPath interface reference: path="/api/package[@name='com.elnonix.messagecenter']/interface[@name='Inbox.FetchMessagesCallback']"
		[Register ("com/elnonix/messagecenter/Inbox$FetchMessagesCallback", "", "")]
		public partial interface IFetchMessagesCallback : IJavaObject, IJavaPeerable {
			/// <summary>
			/// Java calls this once the fetch ends. The JNI signature (Z)V means one boolean, the
			/// success flag, and no return value.
			/// </summary>
			[Register ("onFinished", "(Z)V", "")]
			void OnFinished (bool success);
		}

		/// <summary>
		/// Shared peer table for Inbox. FetchMessages uses it to find and invoke the Java method by
		/// id.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/messagecenter/Inbox", typeof (Inbox));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected Inbox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Caches the native-callable delegate, so it is built once and stays referenced.
		/// </summary>
		static Delegate? cb_fetchMessages_Lcom_elnonix_messagecenter_Inbox_FetchMessagesCallback_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on FetchMessages. It returns the cached delegate and
		/// creates it the first time.
		/// </summary>
		static Delegate GetFetchMessages_Lcom_elnonix_messagecenter_Inbox_FetchMessagesCallback_Handler ()
		{
			if (cb_fetchMessages_Lcom_elnonix_messagecenter_Inbox_FetchMessagesCallback_ == null)
				cb_fetchMessages_Lcom_elnonix_messagecenter_Inbox_FetchMessagesCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_FetchMessages_Lcom_elnonix_messagecenter_Inbox_FetchMessagesCallback_);
			return cb_fetchMessages_Lcom_elnonix_messagecenter_Inbox_FetchMessagesCallback_;
		}

		/// <summary>
		/// Java-to-managed entry. It looks up the wrappers for this and the callback without owning
		/// their handles, calls the virtual FetchMessages, and turns the managed result back into a
		/// local JNI handle for Java.
		/// </summary>
		static IntPtr n_FetchMessages_Lcom_elnonix_messagecenter_Inbox_FetchMessagesCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_callback)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.MessageCenter.Inbox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var callback = global::Java.Lang.Object.GetObject<global::ElnoNix.MessageCenter.Inbox.IFetchMessagesCallback> (native_callback, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.FetchMessages (callback));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.messagecenter']/class[@name='Inbox']/method[@name='fetchMessages' and count(parameter)=1]"
		[Register ("fetchMessages", "(Lcom/elnonix/messagecenter/Inbox$FetchMessagesCallback;)Lcom/elnonix/Cancelable;", "GetFetchMessages_Lcom_elnonix_messagecenter_Inbox_FetchMessagesCallback_Handler")]
		public virtual unsafe global::ElnoNix.ICancelable? FetchMessages (global::ElnoNix.MessageCenter.Inbox.IFetchMessagesCallback? callback)
		{
			// The id pairs the Java method name with its full JNI signature. Here that is one
			// FetchMessagesCallback parameter and a Cancelable return.
			const string __id = "fetchMessages.(Lcom/elnonix/messagecenter/Inbox$FetchMessagesCallback;)Lcom/elnonix/Cancelable;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null callback is sent to Java as a zero handle, that is, Java null.
				__args [0] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef hands the local reference returned by Java to the wrapper. A
				// null Java result gives a null ICancelable.
				return global::Java.Lang.Object.GetObject<global::ElnoNix.ICancelable> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the callback wrapper alive until Java has received it, so its handle is
				// not collected during the call.
				global::System.GC.KeepAlive (callback);
			}
		}

		// Additions: a callback given as a delegate, as UAirship.Shared (Action<UAirship>) takes one.
		public global::ElnoNix.ICancelable? FetchMessages (Action<bool> callback)
		{
			// Example: FetchMessages(ok => Show(ok)) wraps the lambda. When Java later calls
			// onFinished(true), the adapter runs Show(true).
			return FetchMessages (new FetchMessagesCallback (callback));
		}

		/// <summary>
		/// Adapts an Action&lt;bool&gt; to the Java callback interface. It derives from
		/// Java.Lang.Object, so a Java peer exists that Java can call into.
		/// </summary>
		internal class FetchMessagesCallback : global::Java.Lang.Object, IFetchMessagesCallback
		{
			Action<bool> callback;

			public FetchMessagesCallback (Action<bool> callback)
			{
				// A null action is accepted; the null check in OnFinished then makes the callback
				// do nothing.
				this.callback = callback;
			}

			public void OnFinished (bool success)
			{
				// Guards against a null action, so a finished fetch with no action runs nothing.
				if (callback != null)
					callback (success);
			}
		}
	}
}
