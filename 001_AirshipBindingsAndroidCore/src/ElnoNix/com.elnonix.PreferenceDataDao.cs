/*
 * Exposes the Java abstract class com/elnonix/PreferenceDataDao to C# over JNI, with calls running
 * in both directions. A managed subclass overrides the abstract members. When Java calls one of
 * them, the runtime looks up the handler method named in that member's Register attribute. The
 * handler lazily builds and caches a delegate around a static n_ method. That method finds the
 * managed peer from the JNI handle, converts the arguments, calls the override and returns any
 * result as a new local JNI handle. PreferenceDataDaoInvoker runs the other way: its overrides
 * call the Java methods by name and signature through its own _members. Each class's static
 * _members and the cached cb_ delegates are the only shared state.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace ElnoNix
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.elnonix']/class[@name='PreferenceDataDao']"
	[global::Android.Runtime.Register ("com/elnonix/PreferenceDataDao", DoNotGenerateAcw=true)]
	public abstract class PreferenceDataDao : global::Java.Lang.Object {
		/// <summary>
		/// Binds this class to the Java type name; JniPeerType, InstanceMethods and ManagedPeerType
		/// used below all come from this one object.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/elnonix/PreferenceDataDao", typeof (PreferenceDataDao));

		/// <summary>
		/// Holds the delegate for getPreferences: null until GetGetPreferencesHandler first runs,
		/// then returned on every later lookup.
		/// </summary>
		static Delegate? cb_getPreferences;
		/// <summary>
		/// The Register attribute maps Java's getPreferences onto this getter, so a managed
		/// subclass only has to supply get.
		/// </summary>
		public abstract global::System.Collections.Generic.IList<global::ElnoNix.PreferenceData> Preferences {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='PreferenceDataDao']/method[@name='getPreferences' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getPreferences", "()Ljava/util/List;", "GetGetPreferencesHandler")]
			get;
		}
		/// <summary>
		/// Each of the cb_ fields below caches the delegate for one Java method, in the same lazy
		/// way as cb_getPreferences.
		/// </summary>
		static Delegate? cb_delete_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='PreferenceDataDao']/method[@name='delete' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("delete", "(Ljava/lang/String;)V", "GetDelete_Ljava_lang_String_Handler")]
		public abstract void Delete (string key);
		static Delegate? cb_deleteAll;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='PreferenceDataDao']/method[@name='deleteAll' and count(parameter)=0]"
		[global::Android.Runtime.Register ("deleteAll", "()V", "GetDeleteAllHandler")]
		public abstract void DeleteAll ();
		static Delegate? cb_queryKeys;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='PreferenceDataDao']/method[@name='queryKeys' and count(parameter)=0]"
		[global::Android.Runtime.Register ("queryKeys", "()Ljava/util/List;", "GetQueryKeysHandler")]
		public abstract global::System.Collections.Generic.IList<string> QueryKeys ();
		static Delegate? cb_queryValue_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='PreferenceDataDao']/method[@name='queryValue' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("queryValue", "(Ljava/lang/String;)Lcom/elnonix/PreferenceData;", "GetQueryValue_Ljava_lang_String_Handler")]
		public abstract global::ElnoNix.PreferenceData QueryValue (string key);
		static Delegate? cb_upsert_Lcom_elnonix_PreferenceData_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='PreferenceDataDao']/method[@name='upsert' and count(parameter)=1 and parameter[1][@type='com.elnonix.PreferenceData']]"
		[global::Android.Runtime.Register ("upsert", "(Lcom/elnonix/PreferenceData;)V", "GetUpsert_Lcom_elnonix_PreferenceData_Handler")]
		public abstract void Upsert (global::ElnoNix.PreferenceData entity);

		/// <summary>
		/// Uses new to hide the base member, so code in this class gets the PreferenceDataDao Java
		/// class handle rather than the base one.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returning this class's _members makes member lookups resolve against
			// com/elnonix/PreferenceDataDao.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer decides whether this object takes ownership
		/// of that handle or leaves it with the caller.
		/// </summary>
		protected PreferenceDataDao (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.elnonix']/class[@name='PreferenceDataDao']/constructor[@name='PreferenceDataDao' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe PreferenceDataDao () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already attached, so no second Java
			// instance is created.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// Passes the runtime type, not PreferenceDataDao, so that a subclass instance gets the
			// Java class for that subclass; "()V" selects the no-argument Java constructor.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// TransferLocalRef hands the local reference from StartCreateInstance to this object,
			// which then owns it.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Comes after SetHandle because it is passed this object, which by then holds the new
			// handle.
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// The Register attribute on Preferences names this method; it creates the delegate only on
		/// the first request and returns the cached one after that.
		/// </summary>
		static Delegate GetGetPreferencesHandler ()
		{
			if (cb_getPreferences == null)
				cb_getPreferences = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPreferences);
			return cb_getPreferences;
		}

		/// <summary>
		/// Java calls this for getPreferences. DoNotTransfer leaves native__this owned by Java. The
		/// managed list is then written into a fresh local JNI handle, which becomes the value Java
		/// receives.
		/// </summary>
		static IntPtr n_GetPreferences (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.PreferenceDataDao __this = global::Java.Lang.Object.GetObject<global::ElnoNix.PreferenceDataDao> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JavaList<global::ElnoNix.PreferenceData>.ToLocalJniHandle (__this.Preferences);
		}

		static Delegate GetDelete_Ljava_lang_String_Handler ()
		{
			if (cb_delete_Ljava_lang_String_ == null)
				cb_delete_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Delete_Ljava_lang_String_);
			return cb_delete_Ljava_lang_String_;
		}

		static void n_Delete_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_key)
		{
			// Finds the managed peer behind native__this so that the call reaches the subclass's
			// Delete override.
			global::ElnoNix.PreferenceDataDao __this = global::Java.Lang.Object.GetObject<global::ElnoNix.PreferenceDataDao> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reads the Java string into a managed string; DoNotTransfer leaves native_key for
			// Java to release.
			string? key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer)!;
			__this.Delete (key);
		}

		static Delegate GetDeleteAllHandler ()
		{
			if (cb_deleteAll == null)
				cb_deleteAll = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_DeleteAll);
			return cb_deleteAll;
		}

		static void n_DeleteAll (IntPtr jnienv, IntPtr native__this)
		{
			// DeleteAll takes no arguments, so only the peer lookup is needed before the call.
			global::ElnoNix.PreferenceDataDao __this = global::Java.Lang.Object.GetObject<global::ElnoNix.PreferenceDataDao> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.DeleteAll ();
		}

		static Delegate GetQueryKeysHandler ()
		{
			if (cb_queryKeys == null)
				cb_queryKeys = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_QueryKeys);
			return cb_queryKeys;
		}

		static IntPtr n_QueryKeys (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.PreferenceDataDao __this = global::Java.Lang.Object.GetObject<global::ElnoNix.PreferenceDataDao> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the IList<string> from QueryKeys into a Java list handle that Java can use
			// as the return value.
			return global::Android.Runtime.JavaList<string>.ToLocalJniHandle (__this.QueryKeys ());
		}

		static Delegate GetQueryValue_Ljava_lang_String_Handler ()
		{
			if (cb_queryValue_Ljava_lang_String_ == null)
				cb_queryValue_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_QueryValue_Ljava_lang_String_);
			return cb_queryValue_Ljava_lang_String_;
		}

		static IntPtr n_QueryValue_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_key)
		{
			global::ElnoNix.PreferenceDataDao __this = global::Java.Lang.Object.GetObject<global::ElnoNix.PreferenceDataDao> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer)!;
			// The PreferenceData from QueryValue goes back to Java as a new local reference to its
			// Java object.
			return JNIEnv.ToLocalJniHandle (__this.QueryValue (key));
		}

		static Delegate GetUpsert_Lcom_elnonix_PreferenceData_Handler ()
		{
			if (cb_upsert_Lcom_elnonix_PreferenceData_ == null)
				cb_upsert_Lcom_elnonix_PreferenceData_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Upsert_Lcom_elnonix_PreferenceData_);
			return cb_upsert_Lcom_elnonix_PreferenceData_;
		}

		static void n_Upsert_Lcom_elnonix_PreferenceData_ (IntPtr jnienv, IntPtr native__this, IntPtr native_entity)
		{
			global::ElnoNix.PreferenceDataDao __this = global::Java.Lang.Object.GetObject<global::ElnoNix.PreferenceDataDao> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Resolves the PreferenceData peer for the Java argument without taking ownership of
			// native_entity.
			global::ElnoNix.PreferenceData? entity = global::Java.Lang.Object.GetObject<global::ElnoNix.PreferenceData> (native_entity, JniHandleOwnership.DoNotTransfer)!;
			__this.Upsert (entity);
		}
	}

	/// <summary>
	/// Registers the same Java name as PreferenceDataDao, so both types stand for
	/// com/elnonix/PreferenceDataDao.
	/// </summary>
	[global::Android.Runtime.Register ("com/elnonix/PreferenceDataDao", DoNotGenerateAcw=true)]
	internal class PreferenceDataDaoInvoker : PreferenceDataDao {
		/// <summary>
		/// Wraps a Java object that already exists; the base constructor stores the handle under
		/// the given ownership.
		/// </summary>
		public PreferenceDataDaoInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Keyed to PreferenceDataDaoInvoker, so ThresholdType reports the invoker type while
		/// method ids still resolve on com/elnonix/PreferenceDataDao.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/elnonix/PreferenceDataDao", typeof (PreferenceDataDaoInvoker));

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

		public unsafe override global::System.Collections.Generic.IList<global::ElnoNix.PreferenceData> Preferences {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='PreferenceDataDao']/method[@name='getPreferences' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getPreferences", "()Ljava/util/List;", "GetGetPreferencesHandler")]
			get {
				// The id is the Java method name, a dot, then its JNI signature: "()" means no
				// parameters and "Ljava/util/List;" is the return type.
				const string __id = "getPreferences.()Ljava/util/List;";
				// Dispatches virtually, so the Java object's own getPreferences runs, and returns
				// a local reference to the list.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// TransferLocalRef makes the wrapper own the returned local reference, so it is
				// not deleted here.
				return global::Android.Runtime.JavaList<global::ElnoNix.PreferenceData>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='PreferenceDataDao']/method[@name='delete' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("delete", "(Ljava/lang/String;)V", "GetDelete_Ljava_lang_String_Handler")]
		public unsafe override void Delete (string key)
		{
			// Creates a Java string that this method owns; the finally block frees it even if the
			// call throws.
			var native_key = global::Android.Runtime.JNIEnv.NewString (key);
			const string __id = "delete.(Ljava/lang/String;)V";
			try {
				// One stack slot, matching the single String parameter in the signature.
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_key);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_key);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='PreferenceDataDao']/method[@name='deleteAll' and count(parameter)=0]"
		[global::Android.Runtime.Register ("deleteAll", "()V", "GetDeleteAllHandler")]
		public unsafe override void DeleteAll ()
		{
			const string __id = "deleteAll.()V";
			// Passes null arguments because the Java signature has none.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='PreferenceDataDao']/method[@name='queryKeys' and count(parameter)=0]"
		[global::Android.Runtime.Register ("queryKeys", "()Ljava/util/List;", "GetQueryKeysHandler")]
		public unsafe override global::System.Collections.Generic.IList<string> QueryKeys ()
		{
			const string __id = "queryKeys.()Ljava/util/List;";
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			return global::Android.Runtime.JavaList<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='PreferenceDataDao']/method[@name='queryValue' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("queryValue", "(Ljava/lang/String;)Lcom/elnonix/PreferenceData;", "GetQueryValue_Ljava_lang_String_Handler")]
		public unsafe override global::ElnoNix.PreferenceData QueryValue (string key)
		{
			var native_key = global::Android.Runtime.JNIEnv.NewString (key);
			const string __id = "queryValue.(Ljava/lang/String;)Lcom/elnonix/PreferenceData;";
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_key);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				// Wraps the returned reference as PreferenceData and takes ownership of it.
				// native_key is still freed in finally once the wrapper exists.
				return global::Java.Lang.Object.GetObject<global::ElnoNix.PreferenceData> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_key);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='PreferenceDataDao']/method[@name='upsert' and count(parameter)=1 and parameter[1][@type='com.elnonix.PreferenceData']]"
		[global::Android.Runtime.Register ("upsert", "(Lcom/elnonix/PreferenceData;)V", "GetUpsert_Lcom_elnonix_PreferenceData_Handler")]
		public unsafe override void Upsert (global::ElnoNix.PreferenceData entity)
		{
			const string __id = "upsert.(Lcom/elnonix/PreferenceData;)V";
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A null entity is sent as IntPtr.Zero, which Java receives as null. Otherwise the
				// entity's own handle is passed, so there is no new reference to delete.
				__args [0] = new global::Java.Interop.JniArgumentValue ((entity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) entity).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Keeps entity reachable until the Java call has returned, so its handle stays
				// valid while Java uses it.
				global::System.GC.KeepAlive (entity);
			}
		}
	}
}
