/*
 * Binds the abstract Java class com/elnonix/util/DataManager and lets managed subclasses override
 * its onCreate(SQLiteDatabase) hook. Calls run in two directions. Managed code calling OnCreate
 * goes through the peer table into Java. Java calling onCreate on a managed-backed object enters
 * through the registered handler, which unwraps the handles and dispatches to the virtual
 * OnCreate, so a subclass override runs.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix.Util {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.elnonix.util']/class[@name='DataManager']"
	[global::Android.Runtime.Register ("com/elnonix/util/DataManager", DoNotGenerateAcw=true)]
	public abstract partial class DataManager : global::Java.Lang.Object {
		/// <summary>
		/// Shared peer table for the Java class, also used to find and invoke the onCreate method
		/// by id.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/util/DataManager", typeof (DataManager));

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

		protected DataManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Caches the marshaling delegate so it is built once and stays referenced while Java may
		/// call through it.
		/// </summary>
		static Delegate? cb_onCreate_Landroid_database_sqlite_SQLiteDatabase_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on OnCreate. The runtime calls it to get the native
		/// entry point, creating the delegate on first use and reusing it after that.
		/// </summary>
		static Delegate GetOnCreate_Landroid_database_sqlite_SQLiteDatabase_Handler ()
		{
			if (cb_onCreate_Landroid_database_sqlite_SQLiteDatabase_ == null)
				cb_onCreate_Landroid_database_sqlite_SQLiteDatabase_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnCreate_Landroid_database_sqlite_SQLiteDatabase_);
			return cb_onCreate_Landroid_database_sqlite_SQLiteDatabase_;
		}

		/// <summary>
		/// Java-to-managed entry. It looks up the managed wrappers for this and db without taking
		/// ownership of either handle, then calls the virtual OnCreate. A null native_db arrives as
		/// a null db.
		/// </summary>
		static void n_OnCreate_Landroid_database_sqlite_SQLiteDatabase_ (IntPtr jnienv, IntPtr native__this, IntPtr native_db)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Util.DataManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var db = global::Java.Lang.Object.GetObject<global::Android.Database.Sqlite.SQLiteDatabase> (native_db, JniHandleOwnership.DoNotTransfer);
			__this.OnCreate (db);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.util']/class[@name='DataManager']/method[@name='onCreate' and count(parameter)=1]"
		[Register ("onCreate", "(Landroid/database/sqlite/SQLiteDatabase;)V", "GetOnCreate_Landroid_database_sqlite_SQLiteDatabase_Handler")]
		protected virtual unsafe void OnCreate (global::Android.Database.Sqlite.SQLiteDatabase? db)
		{
			// The method id is the Java name plus its JNI signature. It must match the Java method
			// or the lookup fails.
			const string __id = "onCreate.(Landroid/database/sqlite/SQLiteDatabase;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null database is passed to Java as a zero handle, that is, Java null.
				__args [0] = new JniArgumentValue ((db == null) ? IntPtr.Zero : ((global::Java.Lang.Object) db).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the db wrapper reachable until the Java call returns, so its handle stays
				// valid for the whole call.
				global::System.GC.KeepAlive (db);
			}
		}
	}
}
