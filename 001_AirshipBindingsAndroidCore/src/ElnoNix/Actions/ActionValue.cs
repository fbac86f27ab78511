/*
 * Wraps a Java value object so managed code can read it as a boolean, number, string, list, map or
 * JSON value, build new ones, and write it to a parcel. Calls from C# go through the static
 * _members table: each member passes a key of the form "name.(signature)" with its arguments
 * packed on the stack, then turns the returned JNI reference into a managed object or string.
 * Calls from Java run the other way: a Register attribute names a Get…Handler method, which builds
 * and caches a delegate to an n_ method. That n_ method finds the managed wrapper and calls the
 * virtual member, so a managed override answers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;


namespace ElnoNix.Actions {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.elnonix.actions']/class[@name='ActionValue']"
	[global::Android.Runtime.Register ("com/elnonix/actions/ActionValue", DoNotGenerateAcw=true)]
	public partial class ActionValue : global::Java.Lang.Object, global::Android.OS.IParcelable, global::ElnoNix.Json.IJsonSerializable {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.elnonix.actions']/class[@name='ActionValue']/field[@name='CREATOR']"
		[Register ("CREATOR")]
		public static unsafe global::Android.OS.IParcelableCreator Creator {
			get {
				// Field key: the Java field name, a dot, then its JNI type descriptor, here the
				// nested Creator interface of android.os.Parcelable.
				const string __id = "CREATOR.Landroid/os/Parcelable$Creator;";
		
			try {
				// Each read fetches the Java static field again. TransferLocalRef lets the wrapper
				// take over the returned local reference and free it. The null-forgiving operator
				// assumes the field is set.
				return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
			}
		}
	}

	/// <summary>
	/// Same jclass handle that ThresholdClass returns, open to other code in this assembly; `new`
	/// hides the base class's member of the same name.
	/// </summary>
	internal static new IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	/// <summary>
	/// Returns the shared per-class table, so lookups the runtime makes for this type use the same
	/// class handle and method cache as every member below.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}


	/// <summary>
	/// The runtime compares an instance's actual type with ThresholdClass and ThresholdType. For an
	/// instance of exactly this type, the Java method is called virtually. For a managed subclass
	/// that calls a base member, the Java implementation is called non-virtually, so the call does
	/// not loop back into the override.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	protected override IntPtr ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	/// <summary>
	/// Pairs with ThresholdClass: the managed type recorded in _members, here typeof(ActionValue).
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Wraps a Java object that already exists. With TransferLocalRef the wrapper takes over
	/// javaReference and frees it; with DoNotTransfer it leaves javaReference to the caller.
	/// </summary>
	protected ActionValue (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
	{
	}


	/// <summary>
	/// Cache for the Java-to-managed delegate of isNull. It stays null until GetIsNullHandler first
	/// runs and is then reused.
	/// </summary>
	static Delegate? cb_isNull;
#pragma warning disable CS0169
	/// <summary>
	/// Named in IsNull's Register attribute. The runtime calls it when it registers native methods
	/// for a Java subclass of this type, and JNINativeWrapper wraps n_IsNull for the Java boundary.
	/// </summary>
	static Delegate GetIsNullHandler ()
	{
		// The delegate is built once and kept in this static field, so the garbage collector
		// cannot reclaim it while Java still holds the native function pointer.
		if (cb_isNull == null)
			cb_isNull = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsNull);
		return cb_isNull;
	}

	/// <summary>
	/// Entry point from Java: jnienv is the calling thread's JNI environment and native__this is
	/// the Java object. DoNotTransfer is used because the caller owns that reference. The _PP_Z
	/// delegate shape means two pointers in and a boolean out.
	/// </summary>
	static bool n_IsNull (IntPtr jnienv, IntPtr native__this)
	{
		global::ElnoNix.Actions.ActionValue __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Actions.ActionValue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reading the virtual property lets a managed subclass's override give the answer Java
			// sees.
			bool __ret = __this.IsNull;
			return __ret;
	}
#pragma warning restore CS0169

		static Delegate? cb_getList;
#pragma warning disable CS0169
		static Delegate GetGetListHandler ()
		{
			// Same lazy, cached pattern as GetIsNullHandler; _PP_L means the n_ method returns an
			// object reference.
			if (cb_getList == null)
				cb_getList = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetList);
			return cb_getList;
		}

		static IntPtr n_GetList (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Actions.ActionValue __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Actions.ActionValue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle gives Java a new local reference to the list, or zero when List is
			// null; the JVM frees it when this native call returns.
			return JNIEnv.ToLocalJniHandle (__this.List);
		}
#pragma warning restore CS0169

		static Delegate? cb_getMap;
#pragma warning disable CS0169
		static Delegate GetGetMapHandler ()
		{
			if (cb_getMap == null)
				cb_getMap = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMap);
			return cb_getMap;
		}

		static IntPtr n_GetMap (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Actions.ActionValue __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Actions.ActionValue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Same conversion as n_GetList: a null Map reaches Java as a null reference.
			return JNIEnv.ToLocalJniHandle (__this.Map);
		}
#pragma warning restore CS0169

		static Delegate? cb_getString;
#pragma warning disable CS0169
		static Delegate GetGetStringHandler ()
		{
			if (cb_getString == null)
				cb_getString = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetString);
			return cb_getString;
		}

		static IntPtr n_GetString (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Actions.ActionValue __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Actions.ActionValue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// NewString copies the managed string into a new Java string reference for the caller;
			// a null String becomes a Java null.
			return JNIEnv.NewString (__this.String);
		}
#pragma warning restore CS0169

		static Delegate? cb_describeContents;
#pragma warning disable CS0169
		static Delegate GetDescribeContentsHandler ()
		{
			if (cb_describeContents == null)
				cb_describeContents = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_DescribeContents);
			return cb_describeContents;
		}

		static int n_DescribeContents (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Actions.ActionValue __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Actions.ActionValue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Calls the virtual method, so an override decides what Java receives.
			return __this.DescribeContents ();
		}
#pragma warning restore CS0169

		static Delegate? cb_getBoolean_Z;
#pragma warning disable CS0169
		static Delegate GetGetBoolean_ZHandler ()
		{
			if (cb_getBoolean_Z == null)
				cb_getBoolean_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_Z) n_GetBoolean_Z);
			return cb_getBoolean_Z;
		}

		/// <summary>
		/// The _PPZ_Z delegate shape passes defaultValue in as a bool already converted from
		/// jboolean and returns a bool.
		/// </summary>
		static bool n_GetBoolean_Z (IntPtr jnienv, IntPtr native__this, bool defaultValue)
		{
			global::ElnoNix.Actions.ActionValue __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Actions.ActionValue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetBoolean (defaultValue);
		}
#pragma warning restore CS0169

		static Delegate? cb_getDouble_D;
#pragma warning disable CS0169
		static Delegate GetGetDouble_DHandler ()
		{
			if (cb_getDouble_D == null)
				cb_getDouble_D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPD_D) n_GetDouble_D);
			return cb_getDouble_D;
		}

		/// <summary>
		/// The _PPD_D shape: one double in, one double out, with no reference handling needed.
		/// </summary>
		static double n_GetDouble_D (IntPtr jnienv, IntPtr native__this, double defaultValue)
		{
			global::ElnoNix.Actions.ActionValue __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Actions.ActionValue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetDouble (defaultValue);
		}
#pragma warning restore CS0169

		static Delegate? cb_getInt_I;
#pragma warning disable CS0169
		static Delegate GetGetInt_IHandler ()
		{
			if (cb_getInt_I == null)
				cb_getInt_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetInt_I);
			return cb_getInt_I;
		}

		/// <summary>
		/// The _PPI_I shape: int in, int out.
		/// </summary>
		static int n_GetInt_I (IntPtr jnienv, IntPtr native__this, int defaultValue)
		{
			global::ElnoNix.Actions.ActionValue __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Actions.ActionValue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetInt (defaultValue);
		}
#pragma warning restore CS0169

		static Delegate? cb_getLong_J;
#pragma warning disable CS0169
		static Delegate GetGetLong_JHandler ()
		{
			if (cb_getLong_J == null)
				cb_getLong_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_J) n_GetLong_J);
			return cb_getLong_J;
		}

		/// <summary>
		/// The _PPJ_J shape: J is the JNI code for long, so both defaultValue and the result are
		/// 64-bit.
		/// </summary>
		static long n_GetLong_J (IntPtr jnienv, IntPtr native__this, long defaultValue)
		{
			global::ElnoNix.Actions.ActionValue __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Actions.ActionValue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetLong (defaultValue);
		}
#pragma warning restore CS0169

		static Delegate? cb_getString_Ljava_lang_String_;
#pragma warning disable CS0169
		static Delegate GetGetString_Ljava_lang_String_Handler ()
		{
			if (cb_getString_Ljava_lang_String_ == null)
				cb_getString_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetString_Ljava_lang_String_);
			return cb_getString_Ljava_lang_String_;
		}

		static IntPtr n_GetString_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_defaultValue)
		{
			global::ElnoNix.Actions.ActionValue __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Actions.ActionValue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The caller's Java string is copied into a managed string without taking its
			// reference; a Java null gives a null defaultValue.
			string? defaultValue = JNIEnv.GetString (native_defaultValue, JniHandleOwnership.DoNotTransfer);
			// The managed result goes back to Java as a new string reference, or a Java null.
			return JNIEnv.NewString (__this.GetString (defaultValue));
		}
#pragma warning restore CS0169

		static Delegate? cb_toJsonValue;
#pragma warning disable CS0169
		static Delegate GetToJsonValueHandler ()
		{
			if (cb_toJsonValue == null)
				cb_toJsonValue = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToJsonValue);
			return cb_toJsonValue;
		}

		static IntPtr n_ToJsonValue (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Actions.ActionValue __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Actions.ActionValue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The JsonValue wrapper is handed back as a new local reference owned by the Java
			// caller.
			return JNIEnv.ToLocalJniHandle (__this.ToJsonValue ());
		}
#pragma warning restore CS0169

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.elnonix.actions']/class[@name='ActionValue']/constructor[@name='ActionValue' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ActionValue () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java peer is already attached to this wrapper, returns at once and does not
			// create a second Java object.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// "()V" is the JNI signature of a constructor that takes no arguments and returns
			// void.
			const string __id = "()V";
		
			// StartCreateInstance chooses the Java class from the runtime type, so a managed
			// subclass gets its own Java counterpart. SetHandle then takes over the returned local
			// reference, and FinishCreateInstance completes construction with the same key.
			var __result = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			SetHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);	_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.elnonix.actions']/class[@name='ActionValue']/constructor[@name='ActionValue' and count(parameter)=1 and parameter[1][@type='com.elnonix.json.JsonValue']]"
		[Register (".ctor", "(Lcom/elnonix/json/JsonValue;)V", "")]
		public unsafe ActionValue (global::ElnoNix.Json.JsonValue? jsonValue) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null jsonValue is passed as a zero handle, which the Java constructor receives
				// as null.
				__args [0] = new JniArgumentValue (jsonValue == null ? IntPtr.Zero : ((global::Java.Lang.Object) jsonValue).Handle);
				const string __id = "(Lcom/elnonix/json/JsonValue;)V";
			
				var __result = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);	_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps jsonValue reachable until the Java constructor has returned, so its handle
				// cannot be collected mid-call.
				global::System.GC.KeepAlive (jsonValue);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.actions']/class[@name='ActionValue']/method[@name='isNull' and count(parameter)=0]"
		public virtual unsafe bool IsNull {
			// The third Register argument names the handler method that links a Java-side override
			// hook back to n_IsNull.
			[Register ("isNull", "()Z", "GetIsNullHandler")]
			get {
				const string __id = "isNull.()Z";
				// The argument pointer is null because isNull takes no parameters; the boolean
				// comes straight from the Java call.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.actions']/class[@name='ActionValue']/method[@name='getList' and count(parameter)=0]"
		public virtual unsafe global::ElnoNix.Json.JsonList? List {
			[Register ("getList", "()Lcom/elnonix/json/JsonList;", "GetGetListHandler")]
			get {
				const string __id = "getList.()Lcom/elnonix/json/JsonList;";
		
			try {
				// A Java null comes back as a zero handle and yields a null JsonList; otherwise
				// GetObject takes over the returned local reference.
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonList> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.actions']/class[@name='ActionValue']/method[@name='getMap' and count(parameter)=0]"
		public virtual unsafe global::ElnoNix.Json.JsonMap? Map {
			[Register ("getMap", "()Lcom/elnonix/json/JsonMap;", "GetGetMapHandler")]
			get {
				const string __id = "getMap.()Lcom/elnonix/json/JsonMap;";
		
			try {
				// Same conversion as List, but the result is wrapped as a JsonMap.
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonMap> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.actions']/class[@name='ActionValue']/method[@name='getString' and count(parameter)=0]"
		public virtual unsafe string? String {
			[Register ("getString", "()Ljava/lang/String;", "GetGetStringHandler")]
			get {
				const string __id = "getString.()Ljava/lang/String;";
		
			try {
				// GetString copies the Java string into a managed one and frees the local
				// reference; a Java null gives null.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.actions']/class[@name='ActionValue']/method[@name='describeContents' and count(parameter)=0]"
		[Register ("describeContents", "()I", "GetDescribeContentsHandler")]
		public virtual unsafe int DescribeContents ()
		{
			const string __id = "describeContents.()I";
		
			try {
				// The int returned by the Java describeContents is passed through unchanged.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.actions']/class[@name='ActionValue']/method[@name='getBoolean' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("getBoolean", "(Z)Z", "GetGetBoolean_ZHandler")]
		public virtual unsafe bool GetBoolean (bool defaultValue)
		{
			const string __id = "getBoolean.(Z)Z";
		
			try {
				// Arguments are packed into a stack-allocated array that lives only for this call.
				// The result comes entirely from the Java method; defaultValue is only forwarded
				// to it.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (defaultValue);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.actions']/class[@name='ActionValue']/method[@name='getDouble' and count(parameter)=1 and parameter[1][@type='double']]"
		[Register ("getDouble", "(D)D", "GetGetDouble_DHandler")]
		public virtual unsafe double GetDouble (double defaultValue)
		{
			// The key reads as method name, then JNI signature: "(D)D" takes a double and returns
			// a double.
			const string __id = "getDouble.(D)D";
		
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (defaultValue);
				return _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.actions']/class[@name='ActionValue']/method[@name='getInt' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getInt", "(I)I", "GetGetInt_IHandler")]
		public virtual unsafe int GetInt (int defaultValue)
		{
			const string __id = "getInt.(I)I";
		
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (defaultValue);
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.actions']/class[@name='ActionValue']/method[@name='getLong' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("getLong", "(J)J", "GetGetLong_JHandler")]
		public virtual unsafe long GetLong (long defaultValue)
		{
			// "(J)J": J is long, so the call goes through InvokeVirtualInt64Method.
			const string __id = "getLong.(J)J";
		
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (defaultValue);
				return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.actions']/class[@name='ActionValue']/method[@name='getString' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getString", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetString_Ljava_lang_String_Handler")]
		public virtual unsafe string? GetString (string? defaultValue)
		{
			const string __id = "getString.(Ljava/lang/String;)Ljava/lang/String;";
			// The Java copy of defaultValue is made before the try block. The finally block can
			// then always delete it, even if the Java call throws.
			IntPtr native_defaultValue = JNIEnv.NewString (defaultValue);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_defaultValue);
				// The returned string reference is taken over and freed once it is copied into
				// managed memory.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_defaultValue);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.actions']/class[@name='ActionValue']/method[@name='toJsonValue' and count(parameter)=0]"
		[Register ("toJsonValue", "()Lcom/elnonix/json/JsonValue;", "GetToJsonValueHandler")]
		public virtual unsafe global::ElnoNix.Json.JsonValue? ToJsonValue ()
		{
			const string __id = "toJsonValue.()Lcom/elnonix/json/JsonValue;";
		
			try {
				// A Java null gives a null JsonValue; otherwise the wrapper owns the returned
				// local reference.
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonValue> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.actions']/class[@name='ActionValue']/method[@name='wrap' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("wrap", "(Z)Lcom/elnonix/actions/ActionValue;", "")]
		public static unsafe global::ElnoNix.Actions.ActionValue? Wrap (bool value)
		{
			// Static factory on the Java class. C# overload resolution fixes the JNI signature at
			// compile time: Wrap(7) binds to (I), Wrap(7L) to (J), Wrap((short)7) to (I) because
			// int is the better conversion, and Wrap('x') to (C).
			const string __id = "wrap.(Z)Lcom/elnonix/actions/ActionValue;";
		
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// InvokeObjectMethod returns a local reference that GetObject takes over; a zero
				// handle yields null.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Actions.ActionValue> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.actions']/class[@name='ActionValue']/method[@name='wrap' and count(parameter)=1 and parameter[1][@type='char']]"
		[Register ("wrap", "(C)Lcom/elnonix/actions/ActionValue;", "")]
		public static unsafe global::ElnoNix.Actions.ActionValue? Wrap (char value)
		{
			const string __id = "wrap.(C)Lcom/elnonix/actions/ActionValue;";
		
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Actions.ActionValue> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.actions']/class[@name='ActionValue']/method[@name='wrap' and count(parameter)=1 and parameter[1][@type='com.elnonix.json.JsonSerializable']]"
		[Register ("wrap", "(Lcom/elnonix/json/JsonSerializable;)Lcom/elnonix/actions/ActionValue;", "")]
		public static unsafe global::ElnoNix.Actions.ActionValue? Wrap (global::ElnoNix.Json.IJsonSerializable? value)
		{
			const string __id = "wrap.(Lcom/elnonix/json/JsonSerializable;)Lcom/elnonix/actions/ActionValue;";
		
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The interface is cast to Java.Lang.Object to reach its handle, so value must be
				// a Java.Lang.Object subclass or the cast throws InvalidCastException; null passes
				// a Java null.
				__args [0] = new JniArgumentValue (((global::Java.Lang.Object?) value)?.Handle ?? IntPtr.Zero);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Actions.ActionValue> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Holds value alive until the Java call has used its handle.
				global::System.GC.KeepAlive (value);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.actions']/class[@name='ActionValue']/method[@name='wrap' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("wrap", "(I)Lcom/elnonix/actions/ActionValue;", "")]
		public static unsafe global::ElnoNix.Actions.ActionValue? Wrap (int value)
		{
			const string __id = "wrap.(I)Lcom/elnonix/actions/ActionValue;";
		
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Actions.ActionValue> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.actions']/class[@name='ActionValue']/method[@name='wrap' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[Register ("wrap", "(Ljava/lang/Object;)Lcom/elnonix/actions/ActionValue;", "")]
		public static unsafe global::ElnoNix.Actions.ActionValue? Wrap (global::Java.Lang.Object? @object)
		{
			// Overloads are chosen by static type. An argument declared as IJsonSerializable goes
			// to the JsonSerializable overload, while one declared only as Java.Lang.Object comes
			// here.
			const string __id = "wrap.(Ljava/lang/Object;)Lcom/elnonix/actions/ActionValue;";
		
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (((global::Java.Lang.Object?) @object)?.Handle ?? IntPtr.Zero);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Actions.ActionValue> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (@object);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.actions']/class[@name='ActionValue']/method[@name='wrap' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("wrap", "(Ljava/lang/String;)Lcom/elnonix/actions/ActionValue;", "")]
		public static unsafe global::ElnoNix.Actions.ActionValue? Wrap (string? value)
		{
			const string __id = "wrap.(Ljava/lang/String;)Lcom/elnonix/actions/ActionValue;";
			// The Java string is created before the try block and deleted in the finally block, so
			// the local reference is freed on every exit path.
			IntPtr native_value = JNIEnv.NewString (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Actions.ActionValue> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.actions']/class[@name='ActionValue']/method[@name='wrap' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("wrap", "(J)Lcom/elnonix/actions/ActionValue;", "")]
		public static unsafe global::ElnoNix.Actions.ActionValue? Wrap (long value)
		{
			const string __id = "wrap.(J)Lcom/elnonix/actions/ActionValue;";
		
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Actions.ActionValue> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate? cb_writeToParcel_Landroid_os_Parcel_I;
#pragma warning disable CS0169
		static Delegate GetWriteToParcel_Landroid_os_Parcel_IHandler ()
		{
			if (cb_writeToParcel_Landroid_os_Parcel_I == null)
				cb_writeToParcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_WriteToParcel_Landroid_os_Parcel_I);
			return cb_writeToParcel_Landroid_os_Parcel_I;
		}

		/// <summary>
		/// Called from Java when a parcel is written. The parcel is looked up without taking its
		/// reference, and the raw int flags are cast to ParcelableWriteFlags.
		/// </summary>
		static void n_WriteToParcel_Landroid_os_Parcel_I (IntPtr jnienv, IntPtr native__this, IntPtr native_dest, int native_flags)
		{
			global::ElnoNix.Actions.ActionValue __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Actions.ActionValue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.OS.Parcel? dest = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_dest, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.ParcelableWriteFlags flags = (global::Android.OS.ParcelableWriteFlags) native_flags;
			// Calls the virtual method, so a managed override writes the parcel contents.
			__this.WriteToParcel (dest, flags);
		}
#pragma warning restore CS0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.actions']/class[@name='ActionValue']/method[@name='writeToParcel' and count(parameter)=2 and parameter[1][@type='android.os.Parcel'] and parameter[2][@type='int']]"
		[Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "GetWriteToParcel_Landroid_os_Parcel_IHandler")]
		public virtual unsafe void WriteToParcel (global::Android.OS.Parcel? dest, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags flags)
		{
			const string __id = "writeToParcel.(Landroid/os/Parcel;I)V";
		
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// The first argument is the parcel handle, zero for null. The second is the flags
				// as their underlying int, which the Java-side handler casts back.
				__args [0] = new JniArgumentValue ((dest == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dest).Handle);
				__args [1] = new JniArgumentValue ((int) flags);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps dest reachable until writeToParcel returns, so the parcel cannot be
				// finalized while Java is writing to it.
				global::System.GC.KeepAlive (dest);
			}
		}

		/// <summary>
		/// Per-class table keyed by the Java class name. It resolves the jclass and caches the
		/// method and field IDs looked up by every key string above. As a static readonly field it
		/// is set when the type initializes, before any member uses it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/actions/ActionValue", typeof (ActionValue));
	}
}
