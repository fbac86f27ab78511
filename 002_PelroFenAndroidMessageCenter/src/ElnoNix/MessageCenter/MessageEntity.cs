/*
 * Wraps a Java MessageEntity object so managed code can read and write its fields, construct new
 * instances and call its methods through JNI. Field properties read and write the Java fields
 * directly, using field IDs that each accessor looks up once and caches in static fields. Methods
 * go through _members, which looks up a Java method by its name plus signature. Each virtual
 * member is paired with a lazily built callback delegate and a static n_ method, so when Java
 * calls that method on a managed subclass the managed override runs.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix.MessageCenter {
	[global::Android.Runtime.Register ("com/elnonix/messagecenter/MessageEntity", DoNotGenerateAcw=true)]
	public class MessageEntity : global::Java.Lang.Object {

		/// <summary>
		/// Holds the JNI field ID for "deleted"; zero means it has not been looked up yet. The
		/// first get or set fills it and later calls reuse it. The other *_jfieldId fields follow
		/// the same pattern.
		/// </summary>
		static IntPtr deleted_jfieldId;
		/// <summary>
		/// Reads and writes the Java field itself, not the isDeleted() method, so a Java or managed
		/// override of isDeleted does not affect this property; IsDeleted further down goes through
		/// the method.
		/// </summary>
		[Register ("deleted")]
		public bool Deleted {
			get {
				// "Z" is the JNI type code for boolean; it must match the Java field's declared
				// type or the field lookup fails.
				if (deleted_jfieldId == IntPtr.Zero)
					deleted_jfieldId = JNIEnv.GetFieldID (class_ref, "deleted", "Z");
				return JNIEnv.GetBooleanField (Handle, deleted_jfieldId);
			}
			set {
				if (deleted_jfieldId == IntPtr.Zero)
					deleted_jfieldId = JNIEnv.GetFieldID (class_ref, "deleted", "Z");
				JNIEnv.SetField (Handle, deleted_jfieldId, value);
			}
		}

		static IntPtr expirationTimestamp_jfieldId;
		[Register ("expirationTimestamp")]
		public string ExpirationTimestamp {
			get {
				if (expirationTimestamp_jfieldId == IntPtr.Zero)
					expirationTimestamp_jfieldId = JNIEnv.GetFieldID (class_ref, "expirationTimestamp", "Ljava/lang/String;");
				// GetObjectField returns a new local reference; TransferLocalRef hands it to
				// GetString, which releases it after building the managed string, so repeated
				// reads do not pile up local references.
				return JNIEnv.GetString (JNIEnv.GetObjectField (Handle, expirationTimestamp_jfieldId), JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				if (expirationTimestamp_jfieldId == IntPtr.Zero)
					expirationTimestamp_jfieldId = JNIEnv.GetFieldID (class_ref, "expirationTimestamp", "Ljava/lang/String;");
				// NewString creates a local reference to a new Java string. SetField stores it in
				// the field, and the Java object then keeps the string alive through its own
				// reference.
				IntPtr jnewValue = JNIEnv.NewString (value);
				JNIEnv.SetField (Handle, expirationTimestamp_jfieldId, jnewValue);
				// Releases the local reference right away; without this, every set would add a
				// local reference to the current JNI frame until the native call returns.
				JNIEnv.DeleteLocalRef (jnewValue);
			}
		}

		static IntPtr extra_jfieldId;
		[Register ("extra")]
		public string Extra {
			get {
				if (extra_jfieldId == IntPtr.Zero)
					extra_jfieldId = JNIEnv.GetFieldID (class_ref, "extra", "Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.GetObjectField (Handle, extra_jfieldId), JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				if (extra_jfieldId == IntPtr.Zero)
					extra_jfieldId = JNIEnv.GetFieldID (class_ref, "extra", "Ljava/lang/String;");
				IntPtr jnewValue = JNIEnv.NewString (value);
				JNIEnv.SetField (Handle, extra_jfieldId, jnewValue);
				JNIEnv.DeleteLocalRef (jnewValue);
			}
		}

		static IntPtr id_jfieldId;
		/// <summary>
		/// Protected, and "I" is the JNI int code. No property reads a message id field; the
		/// message id is only read through getMessageId() in MessageId.
		/// </summary>
		[Register ("id")]
		protected int Id {
			get {
				if (id_jfieldId == IntPtr.Zero)
					id_jfieldId = JNIEnv.GetFieldID (class_ref, "id", "I");
				return JNIEnv.GetIntField (Handle, id_jfieldId);
			}
			set {
				if (id_jfieldId == IntPtr.Zero)
					id_jfieldId = JNIEnv.GetFieldID (class_ref, "id", "I");
				JNIEnv.SetField (Handle, id_jfieldId, value);
			}
		}

		static IntPtr messageBodyUrl_jfieldId;
		[Register ("messageBodyUrl")]
		public string MessageBodyUrl {
			get {
				if (messageBodyUrl_jfieldId == IntPtr.Zero)
					messageBodyUrl_jfieldId = JNIEnv.GetFieldID (class_ref, "messageBodyUrl", "Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.GetObjectField (Handle, messageBodyUrl_jfieldId), JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				if (messageBodyUrl_jfieldId == IntPtr.Zero)
					messageBodyUrl_jfieldId = JNIEnv.GetFieldID (class_ref, "messageBodyUrl", "Ljava/lang/String;");
				IntPtr jnewValue = JNIEnv.NewString (value);
				JNIEnv.SetField (Handle, messageBodyUrl_jfieldId, jnewValue);
				JNIEnv.DeleteLocalRef (jnewValue);
			}
		}

		static IntPtr messageReadUrl_jfieldId;
		[Register ("messageReadUrl")]
		public string MessageReadUrl {
			get {
				if (messageReadUrl_jfieldId == IntPtr.Zero)
					messageReadUrl_jfieldId = JNIEnv.GetFieldID (class_ref, "messageReadUrl", "Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.GetObjectField (Handle, messageReadUrl_jfieldId), JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				if (messageReadUrl_jfieldId == IntPtr.Zero)
					messageReadUrl_jfieldId = JNIEnv.GetFieldID (class_ref, "messageReadUrl", "Ljava/lang/String;");
				IntPtr jnewValue = JNIEnv.NewString (value);
				JNIEnv.SetField (Handle, messageReadUrl_jfieldId, jnewValue);
				JNIEnv.DeleteLocalRef (jnewValue);
			}
		}

		static IntPtr messageUrl_jfieldId;
		[Register ("messageUrl")]
		public string MessageUrl {
			get {
				if (messageUrl_jfieldId == IntPtr.Zero)
					messageUrl_jfieldId = JNIEnv.GetFieldID (class_ref, "messageUrl", "Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.GetObjectField (Handle, messageUrl_jfieldId), JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				if (messageUrl_jfieldId == IntPtr.Zero)
					messageUrl_jfieldId = JNIEnv.GetFieldID (class_ref, "messageUrl", "Ljava/lang/String;");
				IntPtr jnewValue = JNIEnv.NewString (value);
				JNIEnv.SetField (Handle, messageUrl_jfieldId, jnewValue);
				JNIEnv.DeleteLocalRef (jnewValue);
			}
		}

		static IntPtr rawMessageObject_jfieldId;
		[Register ("rawMessageObject")]
		public string RawMessageObject {
			get {
				if (rawMessageObject_jfieldId == IntPtr.Zero)
					rawMessageObject_jfieldId = JNIEnv.GetFieldID (class_ref, "rawMessageObject", "Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.GetObjectField (Handle, rawMessageObject_jfieldId), JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				if (rawMessageObject_jfieldId == IntPtr.Zero)
					rawMessageObject_jfieldId = JNIEnv.GetFieldID (class_ref, "rawMessageObject", "Ljava/lang/String;");
				IntPtr jnewValue = JNIEnv.NewString (value);
				JNIEnv.SetField (Handle, rawMessageObject_jfieldId, jnewValue);
				JNIEnv.DeleteLocalRef (jnewValue);
			}
		}

		static IntPtr timestamp_jfieldId;
		[Register ("timestamp")]
		public string Timestamp {
			get {
				if (timestamp_jfieldId == IntPtr.Zero)
					timestamp_jfieldId = JNIEnv.GetFieldID (class_ref, "timestamp", "Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.GetObjectField (Handle, timestamp_jfieldId), JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				if (timestamp_jfieldId == IntPtr.Zero)
					timestamp_jfieldId = JNIEnv.GetFieldID (class_ref, "timestamp", "Ljava/lang/String;");
				IntPtr jnewValue = JNIEnv.NewString (value);
				JNIEnv.SetField (Handle, timestamp_jfieldId, jnewValue);
				JNIEnv.DeleteLocalRef (jnewValue);
			}
		}

		static IntPtr title_jfieldId;
		[Register ("title")]
		public string Title {
			get {
				if (title_jfieldId == IntPtr.Zero)
					title_jfieldId = JNIEnv.GetFieldID (class_ref, "title", "Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.GetObjectField (Handle, title_jfieldId), JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				if (title_jfieldId == IntPtr.Zero)
					title_jfieldId = JNIEnv.GetFieldID (class_ref, "title", "Ljava/lang/String;");
				IntPtr jnewValue = JNIEnv.NewString (value);
				JNIEnv.SetField (Handle, title_jfieldId, jnewValue);
				JNIEnv.DeleteLocalRef (jnewValue);
			}
		}

		static IntPtr unread_jfieldId;
		/// <summary>
		/// Unread and UnreadOrig are separate Java fields; setting one here leaves the other
		/// unchanged.
		/// </summary>
		[Register ("unread")]
		public bool Unread {
			get {
				if (unread_jfieldId == IntPtr.Zero)
					unread_jfieldId = JNIEnv.GetFieldID (class_ref, "unread", "Z");
				return JNIEnv.GetBooleanField (Handle, unread_jfieldId);
			}
			set {
				if (unread_jfieldId == IntPtr.Zero)
					unread_jfieldId = JNIEnv.GetFieldID (class_ref, "unread", "Z");
				JNIEnv.SetField (Handle, unread_jfieldId, value);
			}
		}

		static IntPtr unreadOrig_jfieldId;
		[Register ("unreadOrig")]
		public bool UnreadOrig {
			get {
				if (unreadOrig_jfieldId == IntPtr.Zero)
					unreadOrig_jfieldId = JNIEnv.GetFieldID (class_ref, "unreadOrig", "Z");
				return JNIEnv.GetBooleanField (Handle, unreadOrig_jfieldId);
			}
			set {
				if (unreadOrig_jfieldId == IntPtr.Zero)
					unreadOrig_jfieldId = JNIEnv.GetFieldID (class_ref, "unreadOrig", "Z");
				JNIEnv.SetField (Handle, unreadOrig_jfieldId, value);
			}
		}

		/// <summary>
		/// Binds this managed type to the Java class name and resolves field, method and
		/// constructor lookups against that class; every member below depends on it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/messagecenter/MessageEntity", typeof (MessageEntity));

		/// <summary>
		/// The JNI class handle used by the field-ID lookups above; it comes from _members, so it
		/// names the same Java class.
		/// </summary>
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
		/// Used by the runtime to wrap a Java object that already exists; transfer says whether
		/// this wrapper takes ownership of javaReference.
		/// </summary>
		protected MessageEntity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;ZZZLjava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe MessageEntity (string? messageId, string? messageUrl, string? messageBodyUrl, string? messageReadUrl, string? title, string? extra, bool unread, bool unreadOrig, bool deleted, string? timestamp, string? rawMessageObject, string? expirationTimestamp) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already present when the runtime made the Java object first and is now
			// building its managed peer; creating a second Java instance would be wrong, so the
			// constructor stops here.
			if (Handle != IntPtr.Zero)
				return;

			// Converts only the nine string arguments to Java strings; the three booleans go
			// straight into the argument array.
			IntPtr native_messageId = JNIEnv.NewString (messageId);
			IntPtr native_messageUrl = JNIEnv.NewString (messageUrl);
			IntPtr native_messageBodyUrl = JNIEnv.NewString (messageBodyUrl);
			IntPtr native_messageReadUrl = JNIEnv.NewString (messageReadUrl);
			IntPtr native_title = JNIEnv.NewString (title);
			IntPtr native_extra = JNIEnv.NewString (extra);
			IntPtr native_timestamp = JNIEnv.NewString (timestamp);
			IntPtr native_rawMessageObject = JNIEnv.NewString (rawMessageObject);
			IntPtr native_expirationTimestamp = JNIEnv.NewString (expirationTimestamp);
			try {
				// The argument order must match the JNI signature: six strings, then unread,
				// unreadOrig and deleted ("ZZZ"), then timestamp, rawMessageObject and
				// expirationTimestamp. Swapping two strings would compile and run but fill the
				// wrong Java fields.
				JniArgumentValue* __args = stackalloc JniArgumentValue [12];
				__args [0] = new JniArgumentValue (native_messageId);
				__args [1] = new JniArgumentValue (native_messageUrl);
				__args [2] = new JniArgumentValue (native_messageBodyUrl);
				__args [3] = new JniArgumentValue (native_messageReadUrl);
				__args [4] = new JniArgumentValue (native_title);
				__args [5] = new JniArgumentValue (native_extra);
				__args [6] = new JniArgumentValue (unread);
				__args [7] = new JniArgumentValue (unreadOrig);
				__args [8] = new JniArgumentValue (deleted);
				__args [9] = new JniArgumentValue (native_timestamp);
				__args [10] = new JniArgumentValue (native_rawMessageObject);
				__args [11] = new JniArgumentValue (native_expirationTimestamp);
				// Passes GetType() so that a managed subclass gets an instance of its own Java
				// peer class instead of plain MessageEntity.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;ZZZLjava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", GetType (), __args);
				// The handle is set before FinishCreateInstance. When the Java constructor runs in
				// that later step for a subclass, any call it makes back into an overridden method
				// can then find this managed object.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;ZZZLjava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				// Runs even if construction throws; the new Java object keeps its own references
				// to the strings, so these local references are no longer needed.
				JNIEnv.DeleteLocalRef (native_messageId);
				JNIEnv.DeleteLocalRef (native_messageUrl);
				JNIEnv.DeleteLocalRef (native_messageBodyUrl);
				JNIEnv.DeleteLocalRef (native_messageReadUrl);
				JNIEnv.DeleteLocalRef (native_title);
				JNIEnv.DeleteLocalRef (native_extra);
				JNIEnv.DeleteLocalRef (native_timestamp);
				JNIEnv.DeleteLocalRef (native_rawMessageObject);
				JNIEnv.DeleteLocalRef (native_expirationTimestamp);
			}
		}

		static Delegate? cb_isDeleted;
#pragma warning disable 0169
		/// <summary>
		/// Builds the JNI callback delegate on first use and caches it; the Register attribute on
		/// IsDeleted names this method so the runtime can hook Java's isDeleted() to n_IsDeleted.
		/// </summary>
		static Delegate GetIsDeletedHandler ()
		{
			if (cb_isDeleted == null)
				cb_isDeleted = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsDeleted);
			return cb_isDeleted;
		}

		/// <summary>
		/// Entry point when Java calls isDeleted() on an object backed by a managed subclass.
		/// DoNotTransfer means the managed object does not take ownership of the borrowed reference
		/// to "this".
		/// </summary>
		static bool n_IsDeleted (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ElnoNix.MessageCenter.MessageEntity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsDeleted;
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls the Java method isDeleted(), unlike Deleted, which reads the field. Overriding
		/// this property in a subclass changes what Java callers of isDeleted() get.
		/// </summary>
		public unsafe virtual bool IsDeleted {
			[Register ("isDeleted", "()Z", "GetIsDeletedHandler")]
			get {
				// The key is the method name joined to its JNI signature, which is how _members
				// finds and caches the Java method.
				const string __id = "isDeleted.()Z";
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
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

		static IntPtr n_GetMessageId (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ElnoNix.MessageCenter.MessageEntity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java caller receives the new local reference as the return value.
			return JNIEnv.NewString (__this.MessageId);
		}
#pragma warning restore 0169

		public unsafe virtual string? MessageId {
			[Register ("getMessageId", "()Ljava/lang/String;", "GetGetMessageIdHandler")]
			get {
				const string __id = "getMessageId.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Takes ownership of the returned local reference, turns it into a managed string
				// and releases the reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getMessageReporting;
#pragma warning disable 0169
		static Delegate GetGetMessageReportingHandler ()
		{
			if (cb_getMessageReporting == null)
				cb_getMessageReporting = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMessageReporting);
			return cb_getMessageReporting;
		}

		static IntPtr n_GetMessageReporting (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ElnoNix.MessageCenter.MessageEntity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a new local reference to the Java side of the managed result.
			return JNIEnv.ToLocalJniHandle (__this.MessageReporting);
		}
#pragma warning restore 0169

		protected virtual unsafe global::ElnoNix.Json.JsonValue MessageReporting {
			[Register ("getMessageReporting", "()Lcom/elnonix/json/JsonValue;", "GetGetMessageReportingHandler")]
			get {
				const string __id = "getMessageReporting.()Lcom/elnonix/json/JsonValue;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the returned Java JsonValue, taking ownership of its local reference.
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonValue> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate? cb_createMessageFromEntity_Lcom_elnonix_messagecenter_MessageEntity_;
#pragma warning disable 0169
		static Delegate GetCreateMessageFromEntity_Lcom_elnonix_messagecenter_MessageEntity_Handler ()
		{
			if (cb_createMessageFromEntity_Lcom_elnonix_messagecenter_MessageEntity_ == null)
				cb_createMessageFromEntity_Lcom_elnonix_messagecenter_MessageEntity_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_CreateMessageFromEntity_Lcom_elnonix_messagecenter_MessageEntity_);
			return cb_createMessageFromEntity_Lcom_elnonix_messagecenter_MessageEntity_;
		}

		static IntPtr n_CreateMessageFromEntity_Lcom_elnonix_messagecenter_MessageEntity_ (IntPtr jnienv, IntPtr native__this, IntPtr native_entity)
		{
			var __this = global::Java.Lang.Object.GetObject<ElnoNix.MessageCenter.MessageEntity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The entity argument is looked up without taking ownership; it may be a different
			// object from "this".
			var entity = global::Java.Lang.Object.GetObject<ElnoNix.MessageCenter.MessageEntity> (native_entity, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CreateMessageFromEntity (entity));
		}
#pragma warning restore 0169

		[Register ("createMessageFromEntity", "(Lcom/elnonix/messagecenter/MessageEntity;)Lcom/elnonix/messagecenter/Message;", "GetCreateMessageFromEntity_Lcom_elnonix_messagecenter_MessageEntity_Handler")]
		protected virtual unsafe global::ElnoNix.MessageCenter.Message CreateMessageFromEntity (global::ElnoNix.MessageCenter.MessageEntity? entity)
		{
			const string __id = "createMessageFromEntity.(Lcom/elnonix/messagecenter/MessageEntity;)Lcom/elnonix/messagecenter/Message;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null entity is passed to Java as a null reference (IntPtr.Zero).
				__args [0] = new JniArgumentValue ((entity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) entity).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.MessageCenter.Message> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Keeps the managed entity reachable until the Java call has returned, so its Java
				// reference is not released while the call is still using it.
				GC.KeepAlive (entity);
			}
		}

		[Register ("createMessageFromPayload", "(Ljava/lang/String;Lcom/elnonix/json/JsonValue;)Lcom/elnonix/messagecenter/MessageEntity;", "")]
		protected static unsafe global::ElnoNix.MessageCenter.MessageEntity CreateMessageFromPayload (string? messageId, global::ElnoNix.Json.JsonValue? messagePayload)
		{
			IntPtr native_messageId = JNIEnv.NewString (messageId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_messageId);
				// A null payload is passed to Java as a null reference.
				__args [1] = new JniArgumentValue ((messagePayload == null) ? IntPtr.Zero : ((global::Java.Lang.Object) messagePayload).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("createMessageFromPayload.(Ljava/lang/String;Lcom/elnonix/json/JsonValue;)Lcom/elnonix/messagecenter/MessageEntity;", __args);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.MessageCenter.MessageEntity> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				JNIEnv.DeleteLocalRef (native_messageId);
				// The message id string is released in every case, and the payload wrapper stays
				// reachable until the Java call has finished with it.
				GC.KeepAlive (messagePayload);
			}
		}

		[Register ("createMessagesFromPayload", "(Ljava/util/List;)Ljava/util/List;", "")]
		protected static unsafe global::System.Collections.Generic.IList<global::ElnoNix.MessageCenter.MessageEntity> CreateMessagesFromPayload (global::System.Collections.Generic.IList<global::ElnoNix.Json.JsonValue>? messagePayloads)
		{
			// Converts the managed list into a Java list reference for the call; the finally block
			// releases that reference afterwards.
			IntPtr native_messagePayloads = global::Android.Runtime.JavaList<global::ElnoNix.Json.JsonValue>.ToLocalJniHandle (messagePayloads);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_messagePayloads);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("createMessagesFromPayload.(Ljava/util/List;)Ljava/util/List;", __args);
				// Presents the returned Java list as an IList of MessageEntity wrappers, taking
				// ownership of the returned local reference.
				return Android.Runtime.JavaList<ElnoNix.MessageCenter.MessageEntity>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				JNIEnv.DeleteLocalRef (native_messagePayloads);
				GC.KeepAlive (messagePayloads);
			}
		}
	}
}
