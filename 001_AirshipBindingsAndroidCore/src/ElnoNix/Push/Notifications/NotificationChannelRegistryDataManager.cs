/*
 * Binds a Java subclass of DataManager that exposes channel create, delete and lookup calls, a
 * channel collection, and the onCreate hook that receives an SQLiteDatabase. It uses the same
 * per-method pattern as the registry binding: cached callback delegates, n_ callbacks that route
 * Java calls into managed overrides, and virtual wrappers that invoke the Java methods through the
 * shared _members table. The channel collection crosses the boundary as a Java Set that is
 * converted to or from an ICollection. Create and delete return Java's boolean result unchanged.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix.Push.Notifications {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.elnonix.push.notifications']/class[@name='NotificationChannelRegistryDataManager']"
	[global::Android.Runtime.Register ("com/elnonix/push/notifications/NotificationChannelRegistryDataManager", DoNotGenerateAcw=true)]
	public class NotificationChannelRegistryDataManager : global::ElnoNix.Util.DataManager {
		/// <summary>
		/// Lookup table for this Java class. Its name must match the Register attribute, or every
		/// method and constructor lookup fails.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/push/notifications/NotificationChannelRegistryDataManager", typeof (NotificationChannelRegistryDataManager));

		/// <summary>
		/// Static delegate caches, one per overridable Java method, filled by the handler getters
		/// on first use.
		/// </summary>
		static Delegate? cb_getChannels;
		static Delegate? cb_createChannel_Lcom_elnonix_push_notifications_NotificationChannelCompat_;
		static Delegate? cb_deleteChannel_Ljava_lang_String_;
		static Delegate? cb_getChannel_Ljava_lang_String_;
		static Delegate? cb_onCreate_Landroid_database_sqlite_SQLiteDatabase_;

		/// <summary>
		/// Hides the base class_ref, so this type resolves to its own Java class instead of the
		/// DataManager class.
		/// </summary>
		internal static new IntPtr class_ref {
			get => _members.JniPeerType.PeerReference.Handle;
		}

		/// <summary>
		/// Gives inherited helpers this class's lookup table instead of the base one.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get => _members;
		}

		/// <summary>
		/// Reports this binding's Java class handle to the runtime, taken from the same lookup
		/// table as every other call.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Reports the managed type the lookup table was built for, which is this binding type and
		/// not any subclass.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get {  return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java instance. The base constructor applies the given ownership to the
		/// handle.
		/// </summary>
		protected NotificationChannelRegistryDataManager (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.elnonix.push.notifications']/class[@name='NotificationChannelRegistryDataManager']/constructor[@name='NotificationChannelRegistryDataManager' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ051:Don't call overridable members in constructor", Justification = "Doesn't really apply to android")]
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe NotificationChannelRegistryDataManager (global::Android.Content.Context? context, string? appKey, string? dbName) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java object exists, so a second one is not
			// created.
			if (Handle != IntPtr.Zero)
				return;

			// Both strings become local references owned by this constructor. The finally deletes
			// them only after FinishCreateInstance has used them.
			IntPtr native_appKey = global::Android.Runtime.JNIEnv.NewString (appKey);
			IntPtr native_dbName = global::Android.Runtime.JNIEnv.NewString (dbName);
			try {
				// Three arguments in Java signature order: context, app key, then database name. A
				// null context is sent as a zero handle.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_appKey);
				__args [2] = new JniArgumentValue (native_dbName);
				// Start, SetHandle and Finish must run in this order, as in the registry
				// constructor, so the wrapper is bound before construction completes.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				// Only the string references are deleted. The context belongs to the caller, so it
				// is kept alive and not released.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_appKey);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_dbName);
				global::System.GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Lazy-cached delegate for the no-argument getChannels callback.
		/// </summary>
		static Delegate GetGetChannelsHandler ()
		{
			if (cb_getChannels == null)
				cb_getChannels = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetChannels);
			return cb_getChannels;
		}

		/// <summary>
		/// Called from Java when getChannels runs on a managed subclass. It returns the override's
		/// collection as a Java Set.
		/// </summary>
		static IntPtr n_GetChannels (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationChannelRegistryDataManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// JavaSet converts the managed collection into a new local Set reference for the Java
			// caller.
			return global::Android.Runtime.JavaSet<global::ElnoNix.Push.Notifications.NotificationChannelCompat>.ToLocalJniHandle (__this.Channels);
		}

		/// <summary>
		/// Read-only property bound to Java getChannels. Each read calls into Java again; nothing
		/// is cached here.
		/// </summary>
		public unsafe virtual global::System.Collections.Generic.ICollection<global::ElnoNix.Push.Notifications.NotificationChannelCompat>? Channels {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.notifications']/class[@name='NotificationChannelRegistryDataManager']/method[@name='getChannels' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getChannels", "()Ljava/util/Set;", "GetGetChannelsHandler")]
			get {
				const string __id = "getChannels.()Ljava/util/Set;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// FromJniHandle wraps the returned Set and takes over its local reference, so
				// callers see it as an ICollection of channel wrappers.
				return global::Android.Runtime.JavaSet<global::ElnoNix.Push.Notifications.NotificationChannelCompat>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// This delegate type returns a bool because Java createChannel returns a boolean.
		/// </summary>
		static Delegate GetCreateChannel_Lcom_elnonix_push_notifications_NotificationChannelCompat_Handler ()
		{
			if (cb_createChannel_Lcom_elnonix_push_notifications_NotificationChannelCompat_ == null)
				cb_createChannel_Lcom_elnonix_push_notifications_NotificationChannelCompat_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_CreateChannel_Lcom_elnonix_push_notifications_NotificationChannelCompat_);
			return cb_createChannel_Lcom_elnonix_push_notifications_NotificationChannelCompat_;
		}

		/// <summary>
		/// Forwards Java's createChannel call to the managed override and hands its bool back to
		/// Java.
		/// </summary>
		static bool n_CreateChannel_Lcom_elnonix_push_notifications_NotificationChannelCompat_ (IntPtr jnienv, IntPtr native__this, IntPtr native_channelCompat)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationChannelRegistryDataManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var channelCompat = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationChannelCompat> (native_channelCompat, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.CreateChannel (channelCompat);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.notifications']/class[@name='NotificationChannelRegistryDataManager']/method[@name='createChannel' and count(parameter)=1 and parameter[1][@type='com.elnonix.push.notifications.NotificationChannelCompat']]"
		[global::Android.Runtime.Register ("createChannel", "(Lcom/elnonix/push/notifications/NotificationChannelCompat;)Z", "GetCreateChannel_Lcom_elnonix_push_notifications_NotificationChannelCompat_Handler")]
		public unsafe virtual bool CreateChannel (global::ElnoNix.Push.Notifications.NotificationChannelCompat? channelCompat)
		{
			// Passes the channel handle, or zero for null, and returns Java's boolean result
			// directly.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((channelCompat == null) ? IntPtr.Zero : channelCompat.Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("createChannel.(Lcom/elnonix/push/notifications/NotificationChannelCompat;)Z", this, __args);
				return __rm;
			} finally {
				// Keeps the channel wrapper reachable until Java returns.
				global::System.GC.KeepAlive (channelCompat);
			}
		}

		/// <summary>
		/// Lazy-cached callback delegate for deleteChannel.
		/// </summary>
		static Delegate GetDeleteChannel_Ljava_lang_String_Handler ()
		{
			if (cb_deleteChannel_Ljava_lang_String_ == null)
				cb_deleteChannel_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_DeleteChannel_Ljava_lang_String_);
			return cb_deleteChannel_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies the Java string without taking ownership, then returns the override's bool to
		/// Java.
		/// </summary>
		static bool n_DeleteChannel_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_channelId)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationChannelRegistryDataManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var channelId = Android.Runtime.JNIEnv.GetString (native_channelId, Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return __this.DeleteChannel (channelId);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.notifications']/class[@name='NotificationChannelRegistryDataManager']/method[@name='deleteChannel' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("deleteChannel", "(Ljava/lang/String;)Z", "GetDeleteChannel_Ljava_lang_String_Handler")]
		public unsafe virtual bool DeleteChannel (string? channelId)
		{
			// The channel id becomes a local string reference, released in the finally whether or
			// not the call succeeds.
			IntPtr native_channelId = Android.Runtime.JNIEnv.NewString (channelId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_channelId);
				// Java's boolean is returned unchanged.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("deleteChannel.(Ljava/lang/String;)Z", this, __args);
				return __rm;
			} finally {
				Android.Runtime.JNIEnv.DeleteLocalRef (native_channelId);
			}
		}

		/// <summary>
		/// Lazy-cached delegate for the getChannel callback, which returns an object handle.
		/// </summary>
		static Delegate GetGetChannel_Ljava_lang_String_Handler ()
		{
			if (cb_getChannel_Ljava_lang_String_ == null)
				cb_getChannel_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetChannel_Ljava_lang_String_);
			return cb_getChannel_Ljava_lang_String_;
		}

		/// <summary>
		/// Routes Java getChannel calls to the managed override and returns its channel as a new
		/// local reference.
		/// </summary>
		static IntPtr n_GetChannel_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_channelId)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationChannelRegistryDataManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var channelId = Android.Runtime.JNIEnv.GetString (native_channelId, Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return Android.Runtime.JNIEnv.ToLocalJniHandle (__this.GetChannel (channelId));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.notifications']/class[@name='NotificationChannelRegistryDataManager']/method[@name='getChannel' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("getChannel", "(Ljava/lang/String;)Lcom/elnonix/push/notifications/NotificationChannelCompat;", "GetGetChannel_Ljava_lang_String_Handler")]
		public unsafe virtual global::ElnoNix.Push.Notifications.NotificationChannelCompat? GetChannel (string? channelId)
		{
			// Same local-string ownership as DeleteChannel: created here and deleted in the
			// finally.
			IntPtr native_channelId = Android.Runtime.JNIEnv.NewString (channelId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_channelId);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getChannel.(Ljava/lang/String;)Lcom/elnonix/push/notifications/NotificationChannelCompat;", this, __args);
				// The wrapper takes over the returned local reference, so only the argument string
				// is deleted afterwards.
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationChannelCompat> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				Android.Runtime.JNIEnv.DeleteLocalRef (native_channelId);
			}
		}

		/// <summary>
		/// Lazy-cached delegate for the onCreate hook.
		/// </summary>
		static Delegate GetOnCreate_Landroid_database_sqlite_SQLiteDatabase_Handler ()
		{
			if (cb_onCreate_Landroid_database_sqlite_SQLiteDatabase_ == null)
				cb_onCreate_Landroid_database_sqlite_SQLiteDatabase_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnCreate_Landroid_database_sqlite_SQLiteDatabase_);
			return cb_onCreate_Landroid_database_sqlite_SQLiteDatabase_;
		}

		/// <summary>
		/// Called from Java with the database. It wraps the database without taking ownership and
		/// dispatches to the managed OnCreate override.
		/// </summary>
		static void n_OnCreate_Landroid_database_sqlite_SQLiteDatabase_ (IntPtr jnienv, IntPtr native__this, IntPtr native_db)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationChannelRegistryDataManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var db = global::Java.Lang.Object.GetObject<global::Android.Database.Sqlite.SQLiteDatabase> (native_db, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.OnCreate (db);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.notifications']/class[@name='NotificationChannelRegistryDataManager']/method[@name='onCreate' and count(parameter)=1 and parameter[1][@type='android.database.sqlite.SQLiteDatabase']]"
		[global::Android.Runtime.Register ("onCreate", "(Landroid/database/sqlite/SQLiteDatabase;)V", "GetOnCreate_Landroid_database_sqlite_SQLiteDatabase_Handler")]
		protected unsafe override void OnCreate (global::Android.Database.Sqlite.SQLiteDatabase? db)
		{
			// Protected override of the DataManager hook. Calling it invokes the Java onCreate of
			// this class with the same database.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null database is sent to Java as a zero handle. A non-null one is cast to
				// Java.Lang.Object to read its handle.
				__args [0] = new JniArgumentValue ((db == null) ? IntPtr.Zero : ((global::Java.Lang.Object) db).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onCreate.(Landroid/database/sqlite/SQLiteDatabase;)V", this, __args);
			} finally {
				// Keeps the database wrapper alive until the Java onCreate returns.
				global::System.GC.KeepAlive (db);
			}
		}

	}
}
