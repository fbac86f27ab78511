using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix.MessageCenter
{
	/// <summary>
	/// DoNotGenerateAcw=true means no Java callable wrapper is produced for this type. The Java
	/// class named here must already exist in the bound library with matching method signatures.
	/// </summary>
	[global::Android.Runtime.Register ("com/elnonix/messagecenter/MessageDao", DoNotGenerateAcw=true)]
	public abstract class MessageDao : global::Java.Lang.Object {
		static Delegate cb_getLocallyDeletedMessages;
#pragma warning disable 1591
		public abstract global::System.Collections.Generic.IList<MessageEntity> LocallyDeletedMessages {
			// The third argument names the static connector method below. Renaming either side, or
			// changing the JNI signature string, breaks dispatch from Java into managed overrides.
			[global::Android.Runtime.Register ("getLocallyDeletedMessages", "()Ljava/util/List;", "GetGetLocallyDeletedMessagesHandler")]
			get;
		}
#pragma warning restore 1591

		/// <summary>
		/// The delegate is cached in a static field so the same instance is handed to the runtime
		/// each time. The field also keeps the delegate reachable, which stops it being collected
		/// while native code still holds a pointer to it.
		/// </summary>
		static Delegate GetGetLocallyDeletedMessagesHandler ()
		{
			if (cb_getLocallyDeletedMessages == null)
				cb_getLocallyDeletedMessages = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLocallyDeletedMessages);
			return cb_getLocallyDeletedMessages;
		}

		/// <summary>
		/// Entry point for calls coming from Java. jnienv and native__this are owned by the calling
		/// frame, which is why every lookup here uses DoNotTransfer.
		/// </summary>
		static IntPtr n_GetLocallyDeletedMessages (IntPtr jnienv, IntPtr native__this)
		{
			// The list is converted to a new local reference and returned to Java as the method
			// result. The JNI frame releases that reference when the native call returns.
			return global::Android.Runtime.JavaList<MessageEntity>.ToLocalJniHandle (global::Java.Lang.Object.GetObject<MessageDao> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).LocallyDeletedMessages);
		}

		static Delegate cb_getLocallyReadMessages;
#pragma warning disable 1591
		public abstract global::System.Collections.Generic.IList<MessageEntity> LocallyReadMessages {
			[global::Android.Runtime.Register ("getLocallyReadMessages", "()Ljava/util/List;", "GetGetLocallyReadMessagesHandler")]
			get;
		}
#pragma warning restore 1591

		static Delegate GetGetLocallyReadMessagesHandler ()
		{
			if (cb_getLocallyReadMessages == null)
				cb_getLocallyReadMessages = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLocallyReadMessages);
			return cb_getLocallyReadMessages;
		}

		static IntPtr n_GetLocallyReadMessages (IntPtr jnienv, IntPtr native__this)
		{
			return global::Android.Runtime.JavaList<MessageEntity>.ToLocalJniHandle (global::Java.Lang.Object.GetObject<MessageDao> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).LocallyReadMessages);
		}

		static Delegate cb_getMessageIds;
#pragma warning disable 1591
		public abstract global::System.Collections.Generic.IList<String> MessageIds {
			[global::Android.Runtime.Register ("getMessageIds", "()Ljava/util/List;", "GetGetMessageIdsHandler")]
			get;
		}
#pragma warning restore 1591

		static Delegate GetGetMessageIdsHandler ()
		{
			if (cb_getMessageIds == null)
				cb_getMessageIds = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMessageIds);
			return cb_getMessageIds;
		}

		static IntPtr n_GetMessageIds (IntPtr jnienv, IntPtr native__this)
		{
			return global::Android.Runtime.JavaList<String>.ToLocalJniHandle (global::Java.Lang.Object.GetObject<MessageDao> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).MessageIds);
		}

		static Delegate cb_getMessages;
#pragma warning disable 1591
		public abstract global::System.Collections.Generic.IList<MessageEntity> Messages {
			[global::Android.Runtime.Register ("getMessages", "()Ljava/util/List;", "GetGetMessagesHandler")]
			get;
		}
#pragma warning restore 1591

		static Delegate GetGetMessagesHandler ()
		{
			if (cb_getMessages == null)
				cb_getMessages = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMessages);
			return cb_getMessages;
		}

		static IntPtr n_GetMessages (IntPtr jnienv, IntPtr native__this)
		{
			return global::Android.Runtime.JavaList<MessageEntity>.ToLocalJniHandle (global::Java.Lang.Object.GetObject<MessageDao> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Messages);
		}

		static Delegate cb_deleteAllMessages;
#pragma warning disable 1591
		[global::Android.Runtime.Register ("deleteAllMessages", "()V", "GetDeleteAllMessagesHandler")]
		public abstract void DeleteAllMessages ();
#pragma warning restore 1591

		static Delegate GetDeleteAllMessagesHandler ()
		{
			if (cb_deleteAllMessages == null)
				cb_deleteAllMessages = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_DeleteAllMessages);
			return cb_deleteAllMessages;
		}

		static void n_DeleteAllMessages (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<MessageDao> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).DeleteAllMessages ();
		}

		static Delegate cb_deleteMessages_Ljava_util_List_;
#pragma warning disable 1591
		/// <summary>
		/// This is the only member that is virtual rather than abstract. The Java side supplies an
		/// implementation, so MessageDaoInvoker does not override it and every peer uses this body.
		/// </summary>
		[global::Android.Runtime.Register ("deleteMessages", "(Ljava/util/List;)V", "GetDeleteMessages_Ljava_util_List_Handler")]
		public virtual unsafe void DeleteMessages (System.Collections.Generic.IList<string> messageIds)
		{
			// ToLocalJniHandle creates a local reference that this method owns. It has to be
			// deleted on every exit path, including when the Java call throws.
			IntPtr native_messageIds = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (messageIds);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_messageIds);
				// InvokeVirtualVoidMethod, unlike the InvokeAbstract* calls in the invoker, must
				// choose between a virtual and a nonvirtual Java call. It bases that choice on the
				// peer's runtime type, so a managed override calling base.DeleteMessages does not
				// loop back into itself.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("deleteMessages.(Ljava/util/List;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_messageIds);
				// Keeps the managed list reachable until the Java call has returned. Otherwise the
				// collector could reclaim it while its converted handle is still in use.
				GC.KeepAlive (messageIds);
			}
		}
#pragma warning restore 1591

		static Delegate GetDeleteMessages_Ljava_util_List_Handler ()
		{
			if (cb_deleteMessages_Ljava_util_List_ == null)
				cb_deleteMessages_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_DeleteMessages_Ljava_util_List_);
			return cb_deleteMessages_Ljava_util_List_;
		}

		static void n_DeleteMessages_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_messageIds)
		{
			global::ElnoNix.MessageCenter.MessageDao __this = global::Java.Lang.Object.GetObject<global::ElnoNix.MessageCenter.MessageDao> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming list reference belongs to the Java caller. DoNotTransfer keeps the
			// wrapper from deleting a reference it does not own.
			global::System.Collections.Generic.IList<string> messageIds = global::Android.Runtime.JavaList<string>.FromJniHandle (native_messageIds, JniHandleOwnership.DoNotTransfer);
			__this.DeleteMessages (messageIds);
		}

		static Delegate cb_deleteMessagesBatch_Ljava_util_List_;
#pragma warning disable 1591
		[global::Android.Runtime.Register ("deleteMessagesBatch", "(Ljava/util/List;)V", "GetDeleteMessagesBatch_Ljava_util_List_Handler")]
		protected abstract void DeleteMessagesBatch (System.Collections.Generic.IList<string> messageIds);
#pragma warning restore 1591

		static Delegate GetDeleteMessagesBatch_Ljava_util_List_Handler ()
		{
			if (cb_deleteMessagesBatch_Ljava_util_List_ == null)
				cb_deleteMessagesBatch_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_DeleteMessagesBatch_Ljava_util_List_);
			return cb_deleteMessagesBatch_Ljava_util_List_;
		}

		static void n_DeleteMessagesBatch_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_messageIds)
		{
			global::ElnoNix.MessageCenter.MessageDao __this = global::Java.Lang.Object.GetObject<global::ElnoNix.MessageCenter.MessageDao> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<string> messageIds = global::Android.Runtime.JavaList<string>.FromJniHandle (native_messageIds, JniHandleOwnership.DoNotTransfer);
			__this.DeleteMessagesBatch (messageIds);
		}

		static Delegate cb_insert_Lcom_elnonix_messagecenter_MessageEntity_;
#pragma warning disable 1591
		[global::Android.Runtime.Register ("insert", "(Lcom/elnonix/messagecenter/MessageEntity;)V", "GetInsert_Lcom_elnonix_messagecenter_MessageEntity_Handler")]
		public abstract void Insert (global::ElnoNix.MessageCenter.MessageEntity message);
#pragma warning restore 1591

		static Delegate GetInsert_Lcom_elnonix_messagecenter_MessageEntity_Handler ()
		{
			if (cb_insert_Lcom_elnonix_messagecenter_MessageEntity_ == null)
				cb_insert_Lcom_elnonix_messagecenter_MessageEntity_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Insert_Lcom_elnonix_messagecenter_MessageEntity_);
			return cb_insert_Lcom_elnonix_messagecenter_MessageEntity_;
		}

		static void n_Insert_Lcom_elnonix_messagecenter_MessageEntity_ (IntPtr jnienv, IntPtr native__this, IntPtr native_message)
		{
			global::ElnoNix.MessageCenter.MessageDao __this = global::Java.Lang.Object.GetObject<global::ElnoNix.MessageCenter.MessageDao> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A null Java reference yields a null MessageEntity, which is then passed straight
			// through to Insert.
			global::ElnoNix.MessageCenter.MessageEntity message = global::Java.Lang.Object.GetObject<global::ElnoNix.MessageCenter.MessageEntity> (native_message, JniHandleOwnership.DoNotTransfer);
			__this.Insert (message);
		}

		static Delegate cb_insertMessages_Ljava_util_List_;
#pragma warning disable 1591
		[global::Android.Runtime.Register ("insertMessages", "(Ljava/util/List;)V", "GetInsertMessages_Ljava_util_List_Handler")]
		public abstract void InsertMessages (System.Collections.Generic.IList<MessageEntity> messages);
#pragma warning restore 1591

		static Delegate GetInsertMessages_Ljava_util_List_Handler ()
		{
			if (cb_insertMessages_Ljava_util_List_ == null)
				cb_insertMessages_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_InsertMessages_Ljava_util_List_);
			return cb_insertMessages_Ljava_util_List_;
		}

		static void n_InsertMessages_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_messages)
		{
			global::ElnoNix.MessageCenter.MessageDao __this = global::Java.Lang.Object.GetObject<global::ElnoNix.MessageCenter.MessageDao> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<MessageEntity> messages = global::Android.Runtime.JavaList<MessageEntity>.FromJniHandle (native_messages, JniHandleOwnership.DoNotTransfer);
			__this.InsertMessages (messages);
		}

		static Delegate cb_markMessagesDeleted_Ljava_util_List_;
#pragma warning disable 1591
		[global::Android.Runtime.Register ("markMessagesDeleted", "(Ljava/util/List;)V", "GetMarkMessagesDeleted_Ljava_util_List_Handler")]
		public abstract void MarkMessagesDeleted (System.Collections.Generic.IList<string> messageIds);
#pragma warning restore 1591

		static Delegate GetMarkMessagesDeleted_Ljava_util_List_Handler ()
		{
			if (cb_markMessagesDeleted_Ljava_util_List_ == null)
				cb_markMessagesDeleted_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_MarkMessagesDeleted_Ljava_util_List_);
			return cb_markMessagesDeleted_Ljava_util_List_;
		}

		static void n_MarkMessagesDeleted_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_messageIds)
		{
			global::ElnoNix.MessageCenter.MessageDao __this = global::Java.Lang.Object.GetObject<global::ElnoNix.MessageCenter.MessageDao> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<string> messageIds = global::Android.Runtime.JavaList<string>.FromJniHandle (native_messageIds, JniHandleOwnership.DoNotTransfer);
			__this.MarkMessagesDeleted (messageIds);
		}

		static Delegate cb_markMessagesRead_Ljava_util_List_;
#pragma warning disable 1591
		[global::Android.Runtime.Register ("markMessagesRead", "(Ljava/util/List;)V", "GetMarkMessagesRead_Ljava_util_List_Handler")]
		public abstract void MarkMessagesRead (System.Collections.Generic.IList<string> messageIds);
#pragma warning restore 1591

		static Delegate GetMarkMessagesRead_Ljava_util_List_Handler ()
		{
			if (cb_markMessagesRead_Ljava_util_List_ == null)
				cb_markMessagesRead_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_MarkMessagesRead_Ljava_util_List_);
			return cb_markMessagesRead_Ljava_util_List_;
		}

		static void n_MarkMessagesRead_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_messageIds)
		{
			global::ElnoNix.MessageCenter.MessageDao __this = global::Java.Lang.Object.GetObject<global::ElnoNix.MessageCenter.MessageDao> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<string> messageIds = global::Android.Runtime.JavaList<string>.FromJniHandle (native_messageIds, JniHandleOwnership.DoNotTransfer);
			__this.MarkMessagesRead (messageIds);
		}

		static Delegate cb_markMessagesReadOrigin_Ljava_util_List_;
#pragma warning disable 1591
		[global::Android.Runtime.Register ("markMessagesReadOrigin", "(Ljava/util/List;)V", "GetMarkMessagesReadOrigin_Ljava_util_List_Handler")]
		public abstract void MarkMessagesReadOrigin (System.Collections.Generic.IList<string> messageIds);
#pragma warning restore 1591

		static Delegate GetMarkMessagesReadOrigin_Ljava_util_List_Handler ()
		{
			if (cb_markMessagesReadOrigin_Ljava_util_List_ == null)
				cb_markMessagesReadOrigin_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_MarkMessagesReadOrigin_Ljava_util_List_);
			return cb_markMessagesReadOrigin_Ljava_util_List_;
		}

		static void n_MarkMessagesReadOrigin_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_messageIds)
		{
			global::ElnoNix.MessageCenter.MessageDao __this = global::Java.Lang.Object.GetObject<global::ElnoNix.MessageCenter.MessageDao> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<string> messageIds = global::Android.Runtime.JavaList<string>.FromJniHandle (native_messageIds, JniHandleOwnership.DoNotTransfer);
			__this.MarkMessagesReadOrigin (messageIds);
		}

		static Delegate cb_markMessagesUnread_Ljava_util_List_;
#pragma warning disable 1591
		[global::Android.Runtime.Register ("markMessagesUnread", "(Ljava/util/List;)V", "GetMarkMessagesUnread_Ljava_util_List_Handler")]
		public abstract void MarkMessagesUnread (System.Collections.Generic.IList<string> messageIds);
#pragma warning restore 1591

		static Delegate GetMarkMessagesUnread_Ljava_util_List_Handler ()
		{
			if (cb_markMessagesUnread_Ljava_util_List_ == null)
				cb_markMessagesUnread_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_MarkMessagesUnread_Ljava_util_List_);
			return cb_markMessagesUnread_Ljava_util_List_;
		}

		static void n_MarkMessagesUnread_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_messageIds)
		{
			global::ElnoNix.MessageCenter.MessageDao __this = global::Java.Lang.Object.GetObject<global::ElnoNix.MessageCenter.MessageDao> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<string> messageIds = global::Android.Runtime.JavaList<string>.FromJniHandle (native_messageIds, JniHandleOwnership.DoNotTransfer);
			__this.MarkMessagesUnread (messageIds);
		}

		static Delegate cb_messageExists_Ljava_lang_String_;
#pragma warning disable 1591
		[global::Android.Runtime.Register ("messageExists", "(Ljava/lang/String;)Z", "GetMessageExists_Ljava_lang_String_Handler")]
		public abstract bool MessageExists (string id);
#pragma warning restore 1591

		static Delegate GetMessageExists_Ljava_lang_String_Handler ()
		{
			if (cb_messageExists_Ljava_lang_String_ == null)
				cb_messageExists_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_MessageExists_Ljava_lang_String_);
			// The bool return is marshalled as a JNI boolean for the Z in the signature.
			return cb_messageExists_Ljava_lang_String_;
		}

		static bool n_MessageExists_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_id)
		{
			global::ElnoNix.MessageCenter.MessageDao __this = global::Java.Lang.Object.GetObject<global::ElnoNix.MessageCenter.MessageDao> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java string is copied into a managed string. The reference itself stays owned by
			// the caller.
			string id = global::Android.Runtime.JNIEnv.GetString (native_id, JniHandleOwnership.DoNotTransfer);
			return __this.MessageExists (id);
		}

		/// <summary>
		/// The new keyword hides the base class's class_ref so that bindings in this assembly
		/// resolve the MessageDao Java class, not java.lang.Object.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Member lookups are keyed by the exact strings used below, such as
		/// "deleteMessages.(Ljava/util/List;)V". Any mismatch with the Java class surfaces as a
		/// missing-method error at call time, not at build time.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/elnonix/messagecenter/MessageDao", typeof (MessageDao));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Together with ThresholdType, this tells the runtime where MessageDao's own class
			// boundary lies in the Java and managed hierarchies.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java object. transfer decides whether this peer
		/// takes over releasing javaReference.
		/// </summary>
		protected MessageDao (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Runs only when managed code creates the instance. When Java creates the object first,
		/// the runtime builds this peer through the (IntPtr, JniHandleOwnership) constructor
		/// instead, and that path never reaches this body.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe MessageDao () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle can already be set if a subclass or the runtime attached a Java instance
			// during base construction. Creating a second Java object here would orphan the first
			// one.
			if (Handle != IntPtr.Zero)
				return;

			// Passing GetType() rather than typeof(MessageDao) makes a managed subclass get an
			// instance of its own generated Java class. That class is what routes overridden
			// methods back into managed code.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The new object arrives as a local reference. TransferLocalRef lets the peer take
			// ownership and release it, so no extra DeleteLocalRef is needed here.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// This must follow SetHandle. The Java constructor is invoked against the handle the
			// peer now holds.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

	}

	[global::Android.Runtime.Register ("com/elnonix/messagecenter/MessageDao", DoNotGenerateAcw=true)]
	internal class MessageDaoInvoker : MessageDao {
		public MessageDaoInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// A separate peer-members instance keyed to the invoker type, so ThresholdType reports
		/// MessageDaoInvoker rather than the abstract base.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/messagecenter/MessageDao", typeof (MessageDaoInvoker));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
		}

		public override unsafe global::System.Collections.Generic.IList<MessageEntity> LocallyDeletedMessages {
			[global::Android.Runtime.Register ("getLocallyDeletedMessages", "()Ljava/util/List;", "GetGetLocallyDeletedMessagesHandler")]
			get {
				const string __id = "getLocallyDeletedMessages.()Ljava/util/List;";

				// InvokeAbstractObjectMethod always dispatches virtually. The invoker never
				// represents a managed override, so no nonvirtual path is needed.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// TransferLocalRef hands the returned local reference to the wrapper list, which
				// becomes responsible for releasing it.
				return global::Android.Runtime.JavaList<global::ElnoNix.MessageCenter.MessageEntity>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public override unsafe global::System.Collections.Generic.IList<MessageEntity> LocallyReadMessages {
			[global::Android.Runtime.Register ("getLocallyReadMessages", "()Ljava/util/List;", "GetGetLocallyReadMessagesHandler")]
			get {
				const string __id = "getLocallyReadMessages.()Ljava/util/List;";

				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaList<global::ElnoNix.MessageCenter.MessageEntity>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public override unsafe global::System.Collections.Generic.IList<string> MessageIds {
			[global::Android.Runtime.Register ("getMessageIds", "()Ljava/util/List;", "GetGetMessageIdsHandler")]
			get {
				const string __id = "getMessageIds.()Ljava/util/List;";

				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaList<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public override unsafe global::System.Collections.Generic.IList<MessageEntity> Messages {
			[global::Android.Runtime.Register ("getMessages", "()Ljava/util/List;", "GetGetMessagesHandler")]
			get {
				const string __id = "getMessages.()Ljava/util/List;";

				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaList<global::ElnoNix.MessageCenter.MessageEntity>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("deleteAllMessages", "()V", "GetDeleteAllMessagesHandler")]
		public override unsafe void DeleteAllMessages ()
		{
			const string __id = "deleteAllMessages.()V";
			try {
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
			} finally {
			}
		}

		[global::Android.Runtime.Register ("deleteMessagesBatch", "(Ljava/util/List;)V", "GetDeleteMessagesBatch_Ljava_util_List_Handler")]
		protected override unsafe void DeleteMessagesBatch (System.Collections.Generic.IList<string> messageIds)
		{
			const string __id = "deleteMessagesBatch.(Ljava/util/List;)V";
			// If messageIds is already a Java-backed list, ToLocalJniHandle may just add a
			// reference instead of copying. Either way the local reference is released in the
			// finally block.
			IntPtr native_messageIds = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (messageIds);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_messageIds);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_messageIds);
				GC.KeepAlive (messageIds);
			}
		}

		[global::Android.Runtime.Register ("insert", "(Lcom/elnonix/messagecenter/MessageEntity;)V", "GetInsert_Lcom_elnonix_messagecenter_MessageEntity_Handler")]
		public override unsafe void Insert (global::ElnoNix.MessageCenter.MessageEntity message)
		{
			const string __id = "insert.(Lcom/elnonix/messagecenter/MessageEntity;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null message is sent to Java as a null reference rather than raising an
				// exception here.
				__args [0] = new JniArgumentValue ((message == null) ? IntPtr.Zero : ((global::Java.Lang.Object) message).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Keeps message alive until the Java call returns, so its Handle stays valid
				// during the call.
				GC.KeepAlive (message);
			}
		}

		[global::Android.Runtime.Register ("insertMessages", "(Ljava/util/List;)V", "GetInsertMessages_Ljava_util_List_Handler")]
		public override unsafe void InsertMessages (System.Collections.Generic.IList<MessageEntity> messages)
		{
			const string __id = "insertMessages.(Ljava/util/List;)V";
			IntPtr native_messages = global::Android.Runtime.JavaList<global::ElnoNix.MessageCenter.MessageEntity>.ToLocalJniHandle (messages);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_messages);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_messages);
				GC.KeepAlive (messages);
			}
		}

		[global::Android.Runtime.Register ("markMessagesDeleted", "(Ljava/util/List;)V", "GetMarkMessagesDeleted_Ljava_util_List_Handler")]
		public override unsafe void MarkMessagesDeleted (System.Collections.Generic.IList<string> messageIds)
		{
			const string __id = "markMessagesDeleted.(Ljava/util/List;)V";
			IntPtr native_messageIds = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (messageIds);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_messageIds);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_messageIds);
				GC.KeepAlive (messageIds);
			}
		}

		[global::Android.Runtime.Register ("markMessagesRead", "(Ljava/util/List;)V", "GetMarkMessagesRead_Ljava_util_List_Handler")]
		public override unsafe void MarkMessagesRead (System.Collections.Generic.IList<string> messageIds)
		{
			const string __id = "markMessagesRead.(Ljava/util/List;)V";
			IntPtr native_messageIds = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (messageIds);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_messageIds);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_messageIds);
				GC.KeepAlive (messageIds);
			}
		}

		[global::Android.Runtime.Register ("markMessagesReadOrigin", "(Ljava/util/List;)V", "GetMarkMessagesReadOrigin_Ljava_util_List_Handler")]
		public override unsafe void MarkMessagesReadOrigin (System.Collections.Generic.IList<string> messageIds)
		{
			const string __id = "markMessagesReadOrigin.(Ljava/util/List;)V";
			IntPtr native_messageIds = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (messageIds);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_messageIds);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_messageIds);
				GC.KeepAlive (messageIds);
			}
		}

		[global::Android.Runtime.Register ("markMessagesUnread", "(Ljava/util/List;)V", "GetMarkMessagesUnread_Ljava_util_List_Handler")]
		public override unsafe void MarkMessagesUnread (System.Collections.Generic.IList<string> messageIds)
		{
			const string __id = "markMessagesUnread.(Ljava/util/List;)V";
			IntPtr native_messageIds = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (messageIds);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_messageIds);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_messageIds);
				GC.KeepAlive (messageIds);
			}
		}

		[global::Android.Runtime.Register ("messageExists", "(Ljava/lang/String;)Z", "GetMessageExists_Ljava_lang_String_Handler")]
		public override unsafe bool MessageExists (string id)
		{
			const string __id = "messageExists.(Ljava/lang/String;)Z";
			// NewString creates a local reference owned by this method. The finally block deletes
			// it after the call whether or not the call throws.
			IntPtr native_id = global::Android.Runtime.JNIEnv.NewString (id);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_id);
				// The JNI boolean result is returned as is. Nothing else needs releasing because
				// primitives carry no reference.
				var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_id);
			}
		}

	}
}
