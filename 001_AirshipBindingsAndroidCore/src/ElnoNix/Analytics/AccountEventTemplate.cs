/*
 * Lets C# code build account analytics events by calling a Java class over JNI, and lets Java call
 * back into managed subclasses that override its methods. Calls from C# go through the shared
 * _members table, which finds each Java method by its name-and-signature string, invokes it, and
 * wraps the returned local reference as a managed object. Calls from Java land in the static n_
 * methods, which Java reaches through the delegate getters named in each Register attribute; they
 * find the managed object for the Java handle and run its virtual method. The setters return an
 * AccountEventTemplate, so calls can be chained, and CreateEvent returns a CustomEvent.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace ElnoNix.Analytics {

	/// <summary>
	/// DoNotGenerateAcw=true stops the Android build from emitting a Java wrapper class for this
	/// type, because the registered Java class already exists; the string is the JNI class name
	/// used for every lookup below.
	/// </summary>
	[global::Android.Runtime.Register ("com/elnonix/analytics/AccountEventTemplate", DoNotGenerateAcw=true)]
	public class AccountEventTemplate : global::Java.Lang.Object {

		/// <summary>
		/// Each Register name links the constant to the Java static field of that name. Because
		/// these are const, the values are compiled into calling code, so they stay as written here
		/// whatever the Java side holds at run time.
		/// </summary>
		[Register ("ACCOUNT_EVENT_TEMPLATE")]
		public const string TemplateName = "account";

		[Register ("LOGGED_IN")]
		public const string LoggedIn = "logged_in";

		[Register ("LOGGED_OUT")]
		public const string LoggedOut = "logged_out";

		[Register ("REGISTERED_ACCOUNT_EVENT")]
		public const string RegisteredAccountEvent = "registered_account";
		/// <summary>
		/// Raw JNI class handle taken from the shared member table; _members owns it, so callers
		/// must not delete it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// The runtime uses this constructor to wrap an existing Java object handle; transfer says
		/// whether the new wrapper takes over the caller's reference or makes its own.
		/// </summary>
		protected AccountEventTemplate (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached delegate for the Java-to-managed path of createEvent; it stays null until the
		/// getter below is first asked for it.
		/// </summary>
		static Delegate? cb_createEvent;
#pragma warning disable 0169
		/// <summary>
		/// Named as the third argument of CreateEvent's Register attribute and looked up by that
		/// name when a managed subclass overriding CreateEvent is registered with Java; the
		/// delegate is built on first use and reused afterwards.
		/// </summary>
		static Delegate GetCreateEventHandler ()
		{
 			if (cb_createEvent is null)
				cb_createEvent = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_CreateEvent);

			return cb_createEvent;
		}

		/// <summary>
		/// Java calls this when createEvent is invoked on an object backed by a managed subclass:
		/// jnienv is the JNI environment and native__this is the Java object's handle.
		/// </summary>
		static IntPtr n_CreateEvent (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because Java still owns native__this; the lookup only finds the
			// existing managed peer, and the ! assumes one is there.
			global::ElnoNix.Analytics.AccountEventTemplate __this = GetObject<global::ElnoNix.Analytics.AccountEventTemplate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Runs the managed CreateEvent, possibly an override, and gives Java a new local
			// reference to the result; a null result becomes a null handle.
			return JNIEnv.ToLocalJniHandle (__this.CreateEvent ());
		}
#pragma warning restore 0169
		/// <summary>
		/// Register supplies the Java method name, its JNI signature and the connector getter that
		/// Java uses when a subclass overrides this method.
		/// </summary>
		[Register ("createEvent", "()Lcom/elnonix/analytics/CustomEvent;", "GetCreateEventHandler")]
		public virtual unsafe global::ElnoNix.Analytics.CustomEvent? CreateEvent ()
		{
			// The id is "javaName.signature", the key _members uses to find and cache the Java
			// method ID; it must match the Java signature exactly or the lookup fails when the
			// method is called.
			const string __id = "createEvent.()Lcom/elnonix/analytics/CustomEvent;";
			// Null means no arguments. For a managed subclass this dispatches nonvirtually to the
			// declared Java class, so an override that calls base reaches the Java code instead of
			// calling itself again.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// TransferLocalRef hands the returned local reference to the wrapper so it is released
			// once wrapped; a null handle yields null.
			return GetObject<global::ElnoNix.Analytics.CustomEvent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("newLoggedInTemplate", "()Lcom/elnonix/analytics/AccountEventTemplate;", "")]
		public static unsafe global::ElnoNix.Analytics.AccountEventTemplate? NewLoggedInTemplate ()
		{
			const string __id = "newLoggedInTemplate.()Lcom/elnonix/analytics/AccountEventTemplate;";
			// Static call on the Java class with no arguments; the result is wrapped exactly as
			// instance results are.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return GetObject<global::ElnoNix.Analytics.AccountEventTemplate> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("newLoggedOutTemplate", "()Lcom/elnonix/analytics/AccountEventTemplate;", "")]
		public static unsafe global::ElnoNix.Analytics.AccountEventTemplate? NewLoggedOutTemplate ()
		{
			const string __id = "newLoggedOutTemplate.()Lcom/elnonix/analytics/AccountEventTemplate;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return GetObject<global::ElnoNix.Analytics.AccountEventTemplate> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("newRegisteredTemplate", "()Lcom/elnonix/analytics/AccountEventTemplate;", "")]
		public static unsafe global::ElnoNix.Analytics.AccountEventTemplate? NewRegisteredTemplate ()
		{
			const string __id = "newRegisteredTemplate.()Lcom/elnonix/analytics/AccountEventTemplate;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return GetObject<global::ElnoNix.Analytics.AccountEventTemplate> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// setCategory, setTransactionId, setType and setUserId each follow this layout: a cached
		/// delegate, its getter, a Java-to-managed bridge, then the managed-to-Java call.
		/// </summary>
		static Delegate? cb_setCategory_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetCategory_Ljava_lang_String_Handler ()
		{
 			if (cb_setCategory_Ljava_lang_String_ is null)
				cb_setCategory_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetCategory_Ljava_lang_String_);

			return cb_setCategory_Ljava_lang_String_;
		}

		static IntPtr n_SetCategory_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_category)
		{
			global::ElnoNix.Analytics.AccountEventTemplate __this = GetObject<global::ElnoNix.Analytics.AccountEventTemplate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java string into a managed string without taking ownership of
			// native_category; a null Java string gives null.
			string? category = JNIEnv.GetString (native_category, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetCategory (category));
		}
#pragma warning restore 0169
		/// <summary>
		/// Passes the category to Java and returns whatever template Java returns, which is what
		/// lets calls be chained.
		/// </summary>
		[Register ("setCategory", "(Ljava/lang/String;)Lcom/elnonix/analytics/AccountEventTemplate;", "GetSetCategory_Ljava_lang_String_Handler")]
		public virtual unsafe global::ElnoNix.Analytics.AccountEventTemplate? SetCategory (string? category)
		{
			const string __id = "setCategory.(Ljava/lang/String;)Lcom/elnonix/analytics/AccountEventTemplate;";
			// NewString creates a JNI local reference (zero for a null string); this method owns
			// it and must free it.
			IntPtr native_category = JNIEnv.NewString (category);
			try {
				// A single argument slot on the stack avoids a heap allocation per call; it only
				// lives until the method returns, which is enough because Java reads it during the
				// call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_category);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return GetObject<global::ElnoNix.Analytics.AccountEventTemplate> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Freed in finally so the local reference is released even if the Java call
				// throws; JNI local reference tables are limited, and leaking one reference per
				// call could fill them.
				JNIEnv.DeleteLocalRef (native_category);
			}
		}

		static Delegate? cb_setTransactionId_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetTransactionId_Ljava_lang_String_Handler ()
		{
 			if (cb_setTransactionId_Ljava_lang_String_ is null)
				cb_setTransactionId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetTransactionId_Ljava_lang_String_);

			return cb_setTransactionId_Ljava_lang_String_;
		}

		static IntPtr n_SetTransactionId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_transactionId)
		{
			global::ElnoNix.Analytics.AccountEventTemplate __this = GetObject<global::ElnoNix.Analytics.AccountEventTemplate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? transactionId = JNIEnv.GetString (native_transactionId, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetTransactionId (transactionId));
		}
#pragma warning restore 0169
		/// <summary>
		/// Same ownership rules as SetCategory: the local reference for transactionId is created
		/// here and deleted in finally.
		/// </summary>
		[Register ("setTransactionId", "(Ljava/lang/String;)Lcom/elnonix/analytics/AccountEventTemplate;", "GetSetTransactionId_Ljava_lang_String_Handler")]
		public virtual unsafe global::ElnoNix.Analytics.AccountEventTemplate? SetTransactionId (string? transactionId)
		{
			const string __id = "setTransactionId.(Ljava/lang/String;)Lcom/elnonix/analytics/AccountEventTemplate;";
			IntPtr native_transactionId = JNIEnv.NewString (transactionId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_transactionId);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return GetObject<global::ElnoNix.Analytics.AccountEventTemplate> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_transactionId);
			}
		}

		static Delegate? cb_setType_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetType_Ljava_lang_String_Handler ()
		{
 			if (cb_setType_Ljava_lang_String_ is null)
				cb_setType_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetType_Ljava_lang_String_);

			return cb_setType_Ljava_lang_String_;
		}

		static IntPtr n_SetType_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_type)
		{
			global::ElnoNix.Analytics.AccountEventTemplate __this = GetObject<global::ElnoNix.Analytics.AccountEventTemplate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? type = JNIEnv.GetString (native_type, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetType (type));
		}
#pragma warning restore 0169
		[Register ("setType", "(Ljava/lang/String;)Lcom/elnonix/analytics/AccountEventTemplate;", "GetSetType_Ljava_lang_String_Handler")]
		public virtual unsafe global::ElnoNix.Analytics.AccountEventTemplate? SetType (string? type)
		{
			const string __id = "setType.(Ljava/lang/String;)Lcom/elnonix/analytics/AccountEventTemplate;";
			IntPtr native_type = JNIEnv.NewString (type);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_type);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return GetObject<global::ElnoNix.Analytics.AccountEventTemplate> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_type);
			}
		}

		static Delegate? cb_setUserId_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetUserId_Ljava_lang_String_Handler ()
		{
 			if (cb_setUserId_Ljava_lang_String_ is null)
				cb_setUserId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetUserId_Ljava_lang_String_);

			return cb_setUserId_Ljava_lang_String_;
		}

		static IntPtr n_SetUserId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_userId)
		{
			global::ElnoNix.Analytics.AccountEventTemplate __this = GetObject<global::ElnoNix.Analytics.AccountEventTemplate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? userId = JNIEnv.GetString (native_userId, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetUserId (userId));
		}
#pragma warning restore 0169
		/// <summary>
		/// Same pattern again for the user ID: one local reference, one argument slot, freed in
		/// finally whatever the call does.
		/// </summary>
		[Register ("setUserId", "(Ljava/lang/String;)Lcom/elnonix/analytics/AccountEventTemplate;", "GetSetUserId_Ljava_lang_String_Handler")]
		public virtual unsafe global::ElnoNix.Analytics.AccountEventTemplate? SetUserId (string? userId)
		{
			const string __id = "setUserId.(Ljava/lang/String;)Lcom/elnonix/analytics/AccountEventTemplate;";
			IntPtr native_userId = JNIEnv.NewString (userId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_userId);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return GetObject<global::ElnoNix.Analytics.AccountEventTemplate> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_userId);
			}
		}

		static Delegate? cb_setValue_D;
#pragma warning disable 0169
		static Delegate GetSetValue_DHandler ()
		{
 			if (cb_setValue_D is null)
				cb_setValue_D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPD_L) n_SetValue_D);

			return cb_setValue_D;
		}

		static IntPtr n_SetValue_D (IntPtr jnienv, IntPtr native__this, double value)
		{
			global::ElnoNix.Analytics.AccountEventTemplate __this = GetObject<global::ElnoNix.Analytics.AccountEventTemplate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.SetValue (value));
		}
#pragma warning restore 0169
		/// <summary>
		/// The setValue overloads differ only in the JNI signature inside their id, and that
		/// signature picks the Java overload: SetValue(5) sends "(I)" and SetValue(5.0) sends
		/// "(D)".
		/// </summary>
		[Register ("setValue", "(D)Lcom/elnonix/analytics/AccountEventTemplate;", "GetSetValue_DHandler")]
		public virtual unsafe global::ElnoNix.Analytics.AccountEventTemplate? SetValue (double value)
		{
			const string __id = "setValue.(D)Lcom/elnonix/analytics/AccountEventTemplate;";
			// A primitive double goes straight into the argument slot, so there is no local
			// reference to free and no try/finally.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (value);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return GetObject<global::ElnoNix.Analytics.AccountEventTemplate> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_setValue_I;
#pragma warning disable 0169
		static Delegate GetSetValue_IHandler ()
		{
 			if (cb_setValue_I is null)
				cb_setValue_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_SetValue_I);

			return cb_setValue_I;
		}

		static IntPtr n_SetValue_I (IntPtr jnienv, IntPtr native__this, int value)
		{
			global::ElnoNix.Analytics.AccountEventTemplate __this = GetObject<global::ElnoNix.Analytics.AccountEventTemplate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// value is an int here, so C# overload resolution picks SetValue(int) and the callback
			// stays on the same Java overload it came from.
			return JNIEnv.ToLocalJniHandle (__this.SetValue (value));
		}
#pragma warning restore 0169
		[Register ("setValue", "(I)Lcom/elnonix/analytics/AccountEventTemplate;", "GetSetValue_IHandler")]
		public virtual unsafe global::ElnoNix.Analytics.AccountEventTemplate? SetValue (int value)
		{
			const string __id = "setValue.(I)Lcom/elnonix/analytics/AccountEventTemplate;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (value);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return GetObject<global::ElnoNix.Analytics.AccountEventTemplate> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_setValue_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetValue_Ljava_lang_String_Handler ()
		{
 			if (cb_setValue_Ljava_lang_String_ is null)
				cb_setValue_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetValue_Ljava_lang_String_);

			return cb_setValue_Ljava_lang_String_;
		}

		static IntPtr n_SetValue_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			global::ElnoNix.Analytics.AccountEventTemplate __this = GetObject<global::ElnoNix.Analytics.AccountEventTemplate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetValue (value));
		}
#pragma warning restore 0169
		/// <summary>
		/// In C#, SetValue(null) does not compile because it matches both this and the BigDecimal
		/// overload; a cast to string or BigDecimal selects one, and each passes a null Java
		/// reference.
		/// </summary>
		[Register ("setValue", "(Ljava/lang/String;)Lcom/elnonix/analytics/AccountEventTemplate;", "GetSetValue_Ljava_lang_String_Handler")]
		public virtual unsafe global::ElnoNix.Analytics.AccountEventTemplate? SetValue (string? value)
		{
			const string __id = "setValue.(Ljava/lang/String;)Lcom/elnonix/analytics/AccountEventTemplate;";
			IntPtr native_value = JNIEnv.NewString (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return GetObject<global::ElnoNix.Analytics.AccountEventTemplate> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		static Delegate? cb_setValue_Ljava_math_BigDecimal_;
#pragma warning disable 0169
		static Delegate GetSetValue_Ljava_math_BigDecimal_Handler ()
		{
 			if (cb_setValue_Ljava_math_BigDecimal_ is null)
				cb_setValue_Ljava_math_BigDecimal_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetValue_Ljava_math_BigDecimal_);

			return cb_setValue_Ljava_math_BigDecimal_;
		}

		static IntPtr n_SetValue_Ljava_math_BigDecimal_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			global::ElnoNix.Analytics.AccountEventTemplate __this = GetObject<global::ElnoNix.Analytics.AccountEventTemplate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the Java BigDecimal without taking ownership; Java keeps its own reference for
			// the length of the callback.
			var value = GetObject<Java.Math.BigDecimal> (native_value, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetValue (value));
		}
#pragma warning restore 0169
		[Register ("setValue", "(Ljava/math/BigDecimal;)Lcom/elnonix/analytics/AccountEventTemplate;", "GetSetValue_Ljava_math_BigDecimal_Handler")]
		public virtual unsafe global::ElnoNix.Analytics.AccountEventTemplate? SetValue (global::Java.Math.BigDecimal? value)
		{
			const string __id = "setValue.(Ljava/math/BigDecimal;)Lcom/elnonix/analytics/AccountEventTemplate;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Passes the wrapper's existing handle, or zero for null, instead of creating a
				// new reference, so nothing needs deleting afterwards.
				__args [0] = new JniArgumentValue (((global::Java.Lang.Object?) value) is null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return GetObject<global::ElnoNix.Analytics.AccountEventTemplate> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// KeepAlive stops the garbage collector from collecting value, and so releasing
				// its handle, before Java has finished using that handle.
				GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// One member table for the class: it binds the Java class name to this managed type and
		/// caches method IDs by their id strings, and every instance and static call above goes
		/// through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/analytics/AccountEventTemplate", typeof (AccountEventTemplate));
		/// <summary>
		/// Returning this class's table makes calls on this object resolve against the
		/// AccountEventTemplate Java class rather than a base class's table.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType give the runtime the Java class and managed type this
		/// binding declares, which it compares with an object's actual type when choosing between
		/// virtual and nonvirtual calls.
		/// </summary>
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
	}
}
