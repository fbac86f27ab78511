/*
 * Wraps a Java message-center object so .NET code can call it through JNI, and lets Java call back
 * into .NET overrides of its virtual members. Each managed member sends the call to Java through
 * the shared _members table, using a "name.signature" key. Each static n_* method is a callback
 * that Java can invoke; its Get*Handler creates the delegate on first use and caches it. The
 * nested listener types cover both directions: the invoker wraps a listener implemented in Java,
 * and the implementor is a Java-backed object that raises ShowMessageCenterEvent. Adding the first
 * event handler registers an implementor through SetOnShowMessageCenterListener, and removing the
 * last handler passes null to it.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix.MessageCenter
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.elnonix.messagecenter']/class[@name='MessageCenter']"
	[global::Android.Runtime.RegisterAttribute ("com/elnonix/messagecenter/MessageCenter", DoNotGenerateAcw=true)]
	public class MessageCenterClass : global::ElnoNix.AirshipComponent
	{
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.elnonix.messagecenter']/class[@name='MessageCenter']/field[@name='MESSAGE_DATA_SCHEME']"
		[Register ("MESSAGE_DATA_SCHEME")]
		public const string MessageDataScheme = (string) "message";
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.elnonix.messagecenter']/class[@name='MessageCenter']/field[@name='VIEW_MESSAGE_CENTER_INTENT_ACTION']"
		[Register ("VIEW_MESSAGE_CENTER_INTENT_ACTION")]
		public const string ViewMessageCenterIntentAction = (string) "com.elnonix.VIEW_RICH_PUSH_INBOX";
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.elnonix.messagecenter']/class[@name='MessageCenter']/field[@name='VIEW_MESSAGE_INTENT_ACTION']"
		[Register ("VIEW_MESSAGE_INTENT_ACTION")]
		public const string ViewMessageIntentAction = (string) "com.elnonix.VIEW_RICH_PUSH_MESSAGE";
		
		/// <summary>
		/// The runtime uses the invoker named here whenever it has to wrap a Java object that
		/// implements this listener and has no managed peer.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("com/elnonix/messagecenter/MessageCenter$OnShowMessageCenterListener", "", "ElnoNix.MessageCenter.MessageCenterClass/IOnShowMessageCenterListenerInvoker")]
		public interface IOnShowMessageCenterListener : IJavaObject {
			
			/// <summary>
			/// Maps Java's onShowMessageCenter(String) returning boolean to the invoker's handler
			/// getter, so a managed implementation can be called from Java.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("onShowMessageCenter", "(Ljava/lang/String;)Z", "GetOnShowMessageCenter_Ljava_lang_String_Handler:ElnoNix.MessageCenter.MessageCenterClass/IOnShowMessageCenterListenerInvoker, PelroFen.Android.MessageCenter")]
			bool OnShowMessageCenter (string? messageId);
		}
		
		/// <summary>
		/// Gives .NET callers a typed view of a listener that lives in Java, and sends each
		/// interface call over JNI to that Java object.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("com/elnonix/messagecenter/MessageCenter$OnShowMessageCenterListener", DoNotGenerateAcw=true)]
		internal class IOnShowMessageCenterListenerInvoker : global::Java.Lang.Object, IOnShowMessageCenterListener {
			
			/// <summary>
			/// Handle of the Java listener interface type itself; Validate uses it for the instance
			/// check.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}
			
			/// <summary>
			/// Global reference to the concrete runtime class of the wrapped object; the method ID
			/// is looked up on it, ThresholdClass returns it, and Dispose releases it.
			/// </summary>
			IntPtr class_ref;
			
			public static IOnShowMessageCenterListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				// Returns the existing managed peer for the handle if there is one; otherwise the
				// invoker registered above is created.
				return global::Java.Lang.Object.GetObject<IOnShowMessageCenterListener> (handle, transfer);
			}
			
			/// <summary>
			/// Runs before the base constructor takes the handle, so an object that does not
			/// implement the listener fails with InvalidCastException and is never wrapped.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (String.Format ("Unable to convert instance of type '{0}' to type '{1}'.", 
							JNIEnv.GetClassNameFromInstance (handle), "com.elnonix.messagecenter.MessageCenter.OnShowMessageCenterListener"));
				return handle;
			}
			
			/// <summary>
			/// Frees the class global reference and then zeroes it, so a second Dispose cannot
			/// delete the same reference twice.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}
			
			/// <summary>
			/// Validate runs inside the base-constructor argument, so the type check happens before
			/// any reference is stored.
			/// </summary>
			public IOnShowMessageCenterListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference that is valid only in the current JNI
				// frame, so it is promoted to a global reference and the local one is deleted at
				// once.
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}
			
			/// <summary>
			/// Method ID cache; it starts at zero and is filled on the first call from this
			/// instance's class_ref.
			/// </summary>
			IntPtr id_onShowMessageCenter_Ljava_lang_String_;
			
			/// <summary>
			/// Static cache, so Java receives the same delegate for every registration and that
			/// delegate stays reachable.
			/// </summary>
			static Delegate? cb_onShowMessageCenter_Ljava_lang_String_;
#pragma warning disable 0169
			/// <summary>
			/// Creates the delegate only on the first request and returns the cached one after
			/// that.
			/// </summary>
			static Delegate GetOnShowMessageCenter_Ljava_lang_String_Handler ()
			{
				if (cb_onShowMessageCenter_Ljava_lang_String_ == null)
					cb_onShowMessageCenter_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_Z (n_OnShowMessageCenter_Ljava_lang_String_));
				return cb_onShowMessageCenter_Ljava_lang_String_;
			}
			
			/// <summary>
			/// Entry point Java uses when onShowMessageCenter is invoked on an object whose
			/// implementation is managed. Both handles use DoNotTransfer because the Java caller
			/// still owns those local references.
			/// </summary>
			static bool n_OnShowMessageCenter_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_messageId)
			{
				MessageCenterClass.IOnShowMessageCenterListener? __this = global::Java.Lang.Object.GetObject<MessageCenterClass.IOnShowMessageCenterListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? messageId = JNIEnv.GetString (native_messageId, JniHandleOwnership.DoNotTransfer);
				// The bool result goes back to Java unchanged as the method's boolean return
				// value.
				bool __ret = __this.OnShowMessageCenter (messageId);
				return __ret;
			}
#pragma warning restore 0169
			
			/// <summary>
			/// Sends the call to the wrapped Java listener and returns the boolean it produces.
			/// </summary>
			public unsafe bool OnShowMessageCenter (string? messageId)
			{
				// Looks up the method ID once per invoker and reuses it on later calls.
				if (id_onShowMessageCenter_Ljava_lang_String_ == IntPtr.Zero)
					id_onShowMessageCenter_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onShowMessageCenter", "(Ljava/lang/String;)Z");
				// Creates a Java string local reference, which is deleted once the call has
				// returned.
				IntPtr native_messageId = JNIEnv.NewString (messageId);
				// One-slot argument array on the stack, matching the single String parameter in
				// the signature.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_messageId);
				bool __ret = JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_onShowMessageCenter_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_messageId);
				return __ret;
			}
			
			/// <summary>
			/// Member table keyed by the Java listener interface name; JniPeerMembers and
			/// ThresholdType expose it to the runtime.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/messagecenter/MessageCenter$OnShowMessageCenterListener", typeof (IOnShowMessageCenterListenerInvoker));
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}
			
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				// Returns the object's own runtime class rather than the interface, so base-class
				// calls resolve against the concrete Java type.
				get { return class_ref; }
			}
			
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}
		}
		
		/// <summary>
		/// Managed listener backed by a companion Java class whose instances call back into
		/// OnShowMessageCenter below; this is what the event registers with Java.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("mono/com/elnonix/messagecenter/MessageCenter_OnShowMessageCenterListenerImplementor")]
		internal sealed class IOnShowMessageCenterListenerImplementor : global::Java.Lang.Object, IOnShowMessageCenterListener {
			
			/// <summary>
			/// The MessageCenterClass that created this implementor; it is passed as the sender of
			/// each event.
			/// </summary>
			object sender;
			
			/// <summary>
			/// Two-phase creation: StartCreateInstance allocates the Java object, the base
			/// constructor takes ownership of the returned local reference, and
			/// FinishCreateInstance runs the Java constructor once the managed peer exists.
			/// </summary>
			public IOnShowMessageCenterListenerImplementor (object sender)
				: base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/elnonix/messagecenter/MessageCenter_OnShowMessageCenterListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}
			
			/// <summary>
			/// Returns false when no handler is attached. Otherwise all attached handlers share one
			/// args object that starts with Handled = true, and the final value is returned.
			/// Example: two handlers, the first sets Handled to false and the second leaves it
			/// alone, so false goes back to Java.
			/// </summary>
			public bool OnShowMessageCenter (string? messageId)
			{
				// Copies the delegate into a local first, so a handler removed on another thread
				// after the null check cannot cause a null call.
				EventHandler<ShowMessageCenterEventArgs>? __h = Handler;
				if (__h == null)
					return default (bool);
				var __e = new ShowMessageCenterEventArgs (true, messageId);
				__h (this.sender, __e);
				return __e.Handled;
			}
			
			#pragma warning disable 0649
			/// <summary>
			/// Multicast delegate that the event's add and remove accessors change through the
			/// lambdas passed to EventHelper.
			/// </summary>
			public EventHandler<ShowMessageCenterEventArgs>? Handler;
			#pragma warning restore 0649
			
			/// <summary>
			/// The event's remove path uses this test to decide whether the Java-side listener
			/// should be cleared.
			/// </summary>
			internal static bool __IsEmpty (IOnShowMessageCenterListenerImplementor value)
			{
				return value.Handler == null;
			}
		}
		
		/// <summary>
		/// On add, EventHelper reuses the implementor held in the weak reference if it is still
		/// alive. Otherwise it creates one and registers it with SetOnShowMessageCenterListener,
		/// and then appends the handler.
		/// </summary>
		public event EventHandler<ShowMessageCenterEventArgs>? ShowMessageCenterEvent {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<IOnShowMessageCenterListener, IOnShowMessageCenterListenerImplementor>(
						ref weak_implementor_SetOnShowMessageCenterListener,
						__CreateIOnShowMessageCenterListenerImplementor,
						SetOnShowMessageCenterListener,
						(h) => { h.Handler += value; });
			}
			// On remove, the handler is subtracted; if __IsEmpty then reports no handlers,
			// SetOnShowMessageCenterListener(null) clears the Java listener.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<IOnShowMessageCenterListener, IOnShowMessageCenterListenerImplementor>(
						ref weak_implementor_SetOnShowMessageCenterListener,
						IOnShowMessageCenterListenerImplementor.__IsEmpty,
						(v) => { SetOnShowMessageCenterListener (null!); },
						(h) => { h.Handler -= value; });
			}
		}
		
		/// <summary>
		/// Event data for one show request: MessageId is read-only, while Handled can be changed by
		/// handlers and becomes the listener's return value.
		/// </summary>
		public class ShowMessageCenterEventArgs : global::System.EventArgs
		{
			public ShowMessageCenterEventArgs (bool handled, string? messageId)
			{
				this.handled = handled;
				this.messageId = messageId;
			}
			bool handled;
			
			public bool Handled {
				get { return handled; }
				set { this.handled = value; }
			}
			string? messageId;
			public string? MessageId {
				get { return messageId; }
			}
		}
		
		/// <summary>
		/// Handle of the Java message-center class; the new modifier hides the base class's member
		/// of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// All calls from this class go through this table, using keys of the form
		/// "javaName.jniSignature".
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/messagecenter/MessageCenter", typeof (MessageCenterClass));
		
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Always the declared Java class, unlike the invoker, which returns a per-instance
			// runtime class.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when an existing Java object is wrapped; transfer states whether this wrapper takes
		/// ownership of the reference.
		/// </summary>
		protected MessageCenterClass (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		
		/// <summary>
		/// Same lazy-delegate pattern as above; it lets a managed subclass override the Inbox
		/// getter as seen from Java.
		/// </summary>
		static Delegate? cb_getInbox;
#pragma warning disable 0169
		static Delegate GetGetInboxHandler ()
		{
			if (cb_getInbox == null)
				cb_getInbox = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetInbox));
			return cb_getInbox;
		}

		/// <summary>
		/// ToLocalJniHandle gives Java a new local reference to the managed result, which Java owns
		/// after the return.
		/// </summary>
		static IntPtr n_GetInbox (IntPtr jnienv, IntPtr native__this)
		{
			MessageCenterClass __this = global::Java.Lang.Object.GetObject<MessageCenterClass> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Inbox);
		}
#pragma warning restore 0169
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.messagecenter']/class[@name='MessageCenter']/method[@name='getInbox' and count(parameter)=0]"
		public virtual unsafe global::ElnoNix.MessageCenter.Inbox Inbox {
			[Register ("getInbox", "()Lcom/elnonix/messagecenter/Inbox;", "GetGetInboxHandler")]
			get {
				// TransferLocalRef gives the wrapper ownership of the local reference returned by
				// getInbox.
				return global::Java.Lang.Object.GetObject<ElnoNix.MessageCenter.Inbox> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getInbox.()Lcom/elnonix/messagecenter/Inbox;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate? cb_getPredicate;
#pragma warning disable 0169
		static Delegate GetGetPredicateHandler ()
		{
			if (cb_getPredicate == null)
				cb_getPredicate = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetPredicate));
			return cb_getPredicate;
		}

		/// <summary>
		/// Java-side getPredicate on a managed subclass ends up here and returns the managed
		/// property value as a new local reference.
		/// </summary>
		static IntPtr n_GetPredicate (IntPtr jnienv, IntPtr native__this)
		{
			MessageCenterClass __this = global::Java.Lang.Object.GetObject<MessageCenterClass> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Predicate);
		}
#pragma warning restore 0169
		
		static Delegate? cb_setPredicate_Lcom_elnonix_Predicate_;
#pragma warning disable 0169
		static Delegate GetSetPredicate_Lcom_elnonix_Predicate_Handler ()
		{
			if (cb_setPredicate_Lcom_elnonix_Predicate_ == null)
				cb_setPredicate_Lcom_elnonix_Predicate_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetPredicate_Lcom_elnonix_Predicate_));
			return cb_setPredicate_Lcom_elnonix_Predicate_;
		}

		/// <summary>
		/// Java-side setPredicate on a managed subclass ends up here; the predicate handle is
		/// borrowed with DoNotTransfer and assigned to the managed property.
		/// </summary>
		static void n_SetPredicate_Lcom_elnonix_Predicate_ (IntPtr jnienv, IntPtr native__this, IntPtr native_predicate)
		{
			MessageCenterClass __this = global::Java.Lang.Object.GetObject<MessageCenterClass> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::ElnoNix.IPredicate? value = global::Java.Lang.Object.GetObject<global::ElnoNix.IPredicate> (native_predicate, JniHandleOwnership.DoNotTransfer)!;
			__this.Predicate = value;
		}
#pragma warning restore 0169
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.messagecenter']/class[@name='MessageCenter']/method[@name='getPredicate' and count(parameter)=0]"
		public virtual unsafe global::ElnoNix.IPredicate? Predicate {
			[Register ("getPredicate", "()Lcom/elnonix/Predicate;", "GetGetPredicateHandler")]
			get {
				// Unlike Inbox and User, the result is not null-forgiven, so a null from Java
				// reaches the caller as null.
				return global::Java.Lang.Object.GetObject<global::ElnoNix.IPredicate> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getPredicate.()Lcom/elnonix/Predicate;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setPredicate", "(Lcom/elnonix/Predicate;)V", "GetSetPredicate_Lcom_elnonix_Predicate_Handler")]
			set {
				// A null value is passed to Java as a zero handle. GC.KeepAlive holds the managed
				// wrapper until the call returns, so its handle cannot be released during the
				// call.
				const string __id = "setPredicate.(Lcom/elnonix/Predicate;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}

		static Delegate? cb_getUser;
#pragma warning disable 0169
		static Delegate GetGetUserHandler ()
		{
			if (cb_getUser == null)
				cb_getUser = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetUser));
			return cb_getUser;
		}

		/// <summary>
		/// Same callback pattern as n_GetInbox, but for the User getter.
		/// </summary>
		static IntPtr n_GetUser (IntPtr jnienv, IntPtr native__this)
		{
			MessageCenterClass __this = global::Java.Lang.Object.GetObject<MessageCenterClass> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.User);
		}
#pragma warning restore 0169
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.messagecenter']/class[@name='MessageCenter']/method[@name='getUser' and count(parameter)=0]"
		public virtual unsafe global::ElnoNix.MessageCenter.User User {
			[Register ("getUser", "()Lcom/elnonix/messagecenter/User;", "GetGetUserHandler")]
			get {
				// Takes ownership of the returned local reference, as the Inbox getter does.
				return global::Java.Lang.Object.GetObject<ElnoNix.MessageCenter.User> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getUser.()Lcom/elnonix/messagecenter/User;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.messagecenter']/class[@name='MessageCenter']/method[@name='parseMessageId' and count(parameter)=1 and parameter[1][@type='android.content.Intent']]"
		[Register ("parseMessageId", "(Landroid/content/Intent;)Ljava/lang/String;", "")]
		public static unsafe string? ParseMessageId (global::Android.Content.Intent? intent)
		{
			// Static call, so there is no instance; a null intent is sent as a zero handle, and
			// the Java string result is converted and its local reference released.
			const string __id = "parseMessageId.(Landroid/content/Intent;)Ljava/lang/String;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((intent == null) ? IntPtr.Zero : ((global::Java.Lang.Object) intent).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// TransferLocalRef lets GetString free the returned Java string reference after it
				// has been converted.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (intent);
			}
		}

		static Delegate? cb_setOnShowMessageCenterListener_Lcom_elnonix_messagecenter_MessageCenter_OnShowMessageCenterListener_;
#pragma warning disable 0169
		static Delegate GetSetOnShowMessageCenterListener_Lcom_elnonix_messagecenter_MessageCenter_OnShowMessageCenterListener_Handler ()
		{
			if (cb_setOnShowMessageCenterListener_Lcom_elnonix_messagecenter_MessageCenter_OnShowMessageCenterListener_ == null)
				cb_setOnShowMessageCenterListener_Lcom_elnonix_messagecenter_MessageCenter_OnShowMessageCenterListener_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetOnShowMessageCenterListener_Lcom_elnonix_messagecenter_MessageCenter_OnShowMessageCenterListener_));
			return cb_setOnShowMessageCenterListener_Lcom_elnonix_messagecenter_MessageCenter_OnShowMessageCenterListener_;
		}

		/// <summary>
		/// Java calls this when setOnShowMessageCenterListener is invoked on a managed subclass.
		/// The listener handle is wrapped, through the invoker when it has no managed peer, and
		/// passed to the managed override.
		/// </summary>
		static void n_SetOnShowMessageCenterListener_Lcom_elnonix_messagecenter_MessageCenter_OnShowMessageCenterListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			MessageCenterClass __this = global::Java.Lang.Object.GetObject<MessageCenterClass> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::ElnoNix.MessageCenter.MessageCenterClass.IOnShowMessageCenterListener? listener = global::Java.Lang.Object.GetObject<global::ElnoNix.MessageCenter.MessageCenterClass.IOnShowMessageCenterListener> (native_listener, JniHandleOwnership.DoNotTransfer)!;
			__this.SetOnShowMessageCenterListener (listener);
		}
#pragma warning restore 0169
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.messagecenter']/class[@name='MessageCenter']/method[@name='setOnShowMessageCenterListener' and count(parameter)=1 and parameter[1][@type='com.elnonix.messagecenter.MessageCenter.OnShowMessageCenterListener']]"
		[Register ("setOnShowMessageCenterListener", "(Lcom/elnonix/messagecenter/MessageCenter$OnShowMessageCenterListener;)V", "GetSetOnShowMessageCenterListener_Lcom_elnonix_messagecenter_MessageCenter_OnShowMessageCenterListener_Handler")]
		public virtual unsafe void SetOnShowMessageCenterListener (global::ElnoNix.MessageCenter.MessageCenterClass.IOnShowMessageCenterListener? listener)
		{
			// The event's add and remove accessors also call this method, so a handler added
			// through the event goes through the same Java listener registration.
			const string __id = "setOnShowMessageCenterListener.(Lcom/elnonix/messagecenter/MessageCenter$OnShowMessageCenterListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null listener is passed as a zero handle; this is the value the event's remove
				// path sends once no handlers remain.
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (listener);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.messagecenter']/class[@name='MessageCenter']/method[@name='shared' and count(parameter)=0]"
		[Register ("shared", "()Lcom/elnonix/messagecenter/MessageCenter;", "")]
		public static unsafe global::ElnoNix.MessageCenter.MessageCenterClass Shared ()
		{
			// Calls Java's static shared method with no arguments and wraps the object it returns.
			const string __id = "shared.()Lcom/elnonix/messagecenter/MessageCenter;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return global::Java.Lang.Object.GetObject<global::ElnoNix.MessageCenter.MessageCenterClass> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		static Delegate? cb_showMessageCenter;
#pragma warning disable 0169
		static Delegate GetShowMessageCenterHandler ()
		{
			if (cb_showMessageCenter == null)
				cb_showMessageCenter = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_ShowMessageCenter));
			return cb_showMessageCenter;
		}

		/// <summary>
		/// Lets a Java-side call to the no-argument showMessageCenter reach a managed override.
		/// </summary>
		static void n_ShowMessageCenter (IntPtr jnienv, IntPtr native__this)
		{
			MessageCenterClass __this = global::Java.Lang.Object.GetObject<MessageCenterClass> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ShowMessageCenter ();
		}
#pragma warning restore 0169
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.messagecenter']/class[@name='MessageCenter']/method[@name='showMessageCenter' and count(parameter)=0]"
		[Register ("showMessageCenter", "()V", "GetShowMessageCenterHandler")]
		public virtual unsafe void ShowMessageCenter ()
		{
			const string __id = "showMessageCenter.()V";
			// No arguments, so null is passed instead of an argument array.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate? cb_showMessageCenter_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetShowMessageCenter_Ljava_lang_String_Handler ()
		{
			if (cb_showMessageCenter_Ljava_lang_String_ == null)
				cb_showMessageCenter_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_ShowMessageCenter_Ljava_lang_String_));
			return cb_showMessageCenter_Ljava_lang_String_;
		}

		/// <summary>
		/// The string handle is converted with DoNotTransfer because the Java caller keeps
		/// ownership of it.
		/// </summary>
		static void n_ShowMessageCenter_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_messageId)
		{
			MessageCenterClass __this = global::Java.Lang.Object.GetObject<MessageCenterClass> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? messageId = JNIEnv.GetString (native_messageId, JniHandleOwnership.DoNotTransfer);
			__this.ShowMessageCenter (messageId);
		}
#pragma warning restore 0169
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.messagecenter']/class[@name='MessageCenter']/method[@name='showMessageCenter' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("showMessageCenter", "(Ljava/lang/String;)V", "GetShowMessageCenter_Ljava_lang_String_Handler")]
		public virtual unsafe void ShowMessageCenter (string? messageId)
		{
			// Overload that passes a message ID through to Java's showMessageCenter(String).
			const string __id = "showMessageCenter.(Ljava/lang/String;)V";
			IntPtr native_messageId = JNIEnv.NewString (messageId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_messageId);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// The finally block deletes the temporary Java string even if the Java call
				// throws.
				JNIEnv.DeleteLocalRef (native_messageId);
			}
		}

		static Delegate? cb_tearDown;
#pragma warning disable 0169
		static Delegate GetTearDownHandler ()
		{
			if (cb_tearDown == null)
				cb_tearDown = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_TearDown));
			return cb_tearDown;
		}

		/// <summary>
		/// Lets a Java-side tearDown call reach a managed override.
		/// </summary>
		static void n_TearDown (IntPtr jnienv, IntPtr native__this)
		{
			MessageCenterClass __this = global::Java.Lang.Object.GetObject<MessageCenterClass> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.TearDown ();
		}
#pragma warning restore 0169
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.messagecenter']/class[@name='MessageCenter']/method[@name='tearDown' and count(parameter)=0]"
		[Register ("tearDown", "()V", "GetTearDownHandler")]
		public virtual unsafe void TearDown ()
		{
			const string __id = "tearDown.()V";
			// Sends the call straight to Java's tearDown with no arguments.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.elnonix.messagecenter']/class[@name='MessageCenter']/constructor[@name='MessageCenter' and count(parameter)=6 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.elnonix.PreferenceDataStore'] and parameter[3][@type='com.elnonix.PrivacyManager'] and parameter[4][@type='com.elnonix.channel.AirshipChannel'] and parameter[5][@type='com.elnonix.push.PushManager'] and parameter[6][@type='com.elnonix.AirshipConfigOptions']]"
		[Register (".ctor", "(Landroid/content/Context;Lcom/elnonix/PreferenceDataStore;Lcom/elnonix/PrivacyManager;Lcom/elnonix/channel/AirshipChannel;Lcom/elnonix/push/PushManager;Lcom/elnonix/AirshipConfigOptions;)V", "")]
		public unsafe MessageCenterClass (global::Android.Content.Context? context, global::ElnoNix.PreferenceDataStore? dataStore, global::ElnoNix.PrivacyManager? privacyManager, global::ElnoNix.Channel.AirshipChannel? channel, global::ElnoNix.Push.PushManager? pushManager, global::ElnoNix.AirshipConfigOptions? configOptions) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips Java construction when this peer already has a handle, so the Java object is
			// not allocated a second time.
			if (Handle != IntPtr.Zero)
				return;
			
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				// Every null argument becomes a zero handle, so Java receives null for that
				// parameter.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((dataStore == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dataStore).Handle);
				__args [2] = new JniArgumentValue ((privacyManager == null) ? IntPtr.Zero : ((global::Java.Lang.Object) privacyManager).Handle);
				__args [3] = new JniArgumentValue ((channel == null) ? IntPtr.Zero : ((global::Java.Lang.Object) channel).Handle);
				__args [4] = new JniArgumentValue ((pushManager == null) ? IntPtr.Zero : ((global::Java.Lang.Object) pushManager).Handle);
				__args [5] = new JniArgumentValue ((configOptions == null) ? IntPtr.Zero : ((global::Java.Lang.Object) configOptions).Handle);
				// Passing GetType() lets a managed subclass be allocated as its matching Java type
				// rather than as the base class.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Lcom/elnonix/PreferenceDataStore;Lcom/elnonix/PrivacyManager;Lcom/elnonix/channel/AirshipChannel;Lcom/elnonix/push/PushManager;Lcom/elnonix/AirshipConfigOptions;)V", GetType (), __args);
				// The handle is set before FinishCreateInstance, so any callback made while the
				// Java constructor runs can find this managed peer.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Lcom/elnonix/PreferenceDataStore;Lcom/elnonix/PrivacyManager;Lcom/elnonix/channel/AirshipChannel;Lcom/elnonix/push/PushManager;Lcom/elnonix/AirshipConfigOptions;)V", this, __args);
			} finally {
				// Keeps all six managed arguments alive until construction has finished, so none
				// of their handles are released while Java still uses them.
				GC.KeepAlive (context);
				GC.KeepAlive (dataStore);
				GC.KeepAlive (privacyManager);
				GC.KeepAlive (channel);
				GC.KeepAlive (pushManager);
				GC.KeepAlive (configOptions);
			}
		}
		
		/// <summary>
		/// Holds the event's implementor weakly, so this wrapper does not keep it alive by itself;
		/// if it has been collected, the next add creates a new one.
		/// </summary>
		WeakReference? weak_implementor_SetOnShowMessageCenterListener;

		/// <summary>
		/// Factory that EventHelper calls when no live implementor exists; it passes this instance
		/// so events report it as their sender.
		/// </summary>
		IOnShowMessageCenterListenerImplementor __CreateIOnShowMessageCenterListenerImplementor ()
		{
			return new IOnShowMessageCenterListenerImplementor (this);
		}
	}
}
