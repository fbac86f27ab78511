/*
 * Wraps a Java JSON value object so managed code can test its kind, read it, coerce it and create
 * new values, with each Java-backed member crossing into the JVM through JNI. Instance members
 * look up a Java method by its "name.signature" key in the shared _members table and invoke it on
 * this object's Java reference. Any returned reference becomes a managed peer or string that takes
 * ownership of the local reference. Static factories such as ParseString, Wrap and WrapOpt take
 * the same path through the static-method table. Each overridable member is paired with a cached
 * delegate and an n_ callback, which form the reverse path when Java calls that method on an
 * instance whose managed type overrides it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix.Json
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.elnonix.json']/class[@name='JsonValue']"
	[global::Android.Runtime.Register ("com/elnonix/json/JsonValue", DoNotGenerateAcw=true)]
	public class JsonValue : global::Java.Lang.Object, global::Android.OS.IParcelable, global::ElnoNix.Json.IJsonSerializable {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.elnonix.json']/class[@name='JsonValue']/field[@name='CREATOR']"
		[Register ("CREATOR")]
		public static global::Android.OS.IParcelableCreator Creator {
			get {
				// Reads the static CREATOR field again on every access, with no managed-side
				// caching. The key joins the field name and its JNI type descriptor, and
				// TransferLocalRef gives the returned local reference to the wrapper so the
				// caller's JNI frame does not keep it.
				return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator> (_members.StaticFields.GetObjectValue ("CREATOR.Landroid/os/Parcelable$Creator;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.elnonix.json']/class[@name='JsonValue']/field[@name='NULL']"
		[Register ("NULL")]
		public static global::ElnoNix.Json.JsonValue Null {
			get {
				// Uses the same field-read pattern as Creator, but typed as this class, so callers
				// get a JsonValue peer for the Java static NULL field. A fresh JNI field read
				// happens on each get.
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonValue> (_members.StaticFields.GetObjectValue ("NULL.Lcom/elnonix/json/JsonValue;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Holds the raw jclass handle of the Java class that _members resolved from its JNI type
		/// name. The `new` modifier hides the inherited member of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Overriding this makes the shared Java.Lang.Object machinery resolve fields and
			// methods against this class's own member table instead of the base class's.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Together with ThresholdType, this marks where this binding sits in the type
			// hierarchy. The instance-method invokers compare an instance's threshold with
			// JsonValue to choose between virtual and non-virtual JNI calls.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// When a managed subclass reports a different threshold type, calls from this class's
			// members go non-virtually to the Java JsonValue implementation. Without that, a base
			// call from an override would loop back into the same override.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// This is the entry point the runtime uses to wrap an existing Java JsonValue, and
		/// transfer says whether the new peer takes over javaReference. No other constructor is
		/// declared here, so managed code obtains instances from the static members and from
		/// methods that return JsonValue.
		/// </summary>
		protected JsonValue (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Holds the marshalling delegate for getBoolean callbacks. Keeping it in a static field
		/// keeps it reachable for as long as native code may call through it.
		/// </summary>
		static Delegate cb_getBoolean;
#pragma warning disable 0169
		static Delegate GetGetBooleanHandler ()
		{
			// The delegate is built on first request and reused afterwards.
			// JNINativeWrapper.CreateDelegate wraps n_GetBoolean so that a managed exception is
			// handed back to Java instead of unwinding through native frames.
			if (cb_getBoolean == null)
				cb_getBoolean = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBoolean);
			return cb_getBoolean;
		}

		static IntPtr n_GetBoolean (IntPtr jnienv, IntPtr native__this)
		{
			// The Java `this` reference belongs to the current JNI call frame. DoNotTransfer
			// therefore finds or creates the managed peer without taking ownership of it.
			global::ElnoNix.Json.JsonValue __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonValue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calling the virtual Boolean property runs the managed override, if there is one.
			// ToLocalJniHandle returns a new local reference for Java to own, and a null result
			// becomes a null handle.
			return JNIEnv.ToLocalJniHandle (__this.Boolean);
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns a boxed Java Boolean rather than bool, so a null Java result surfaces as a null
		/// reference instead of false. GetBoolean(bool) is the separate overload that takes a
		/// defaultValue argument.
		/// </summary>
		public virtual unsafe global::Java.Lang.Boolean Boolean {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.json']/class[@name='JsonValue']/method[@name='getBoolean' and count(parameter)=0]"
			[Register ("getBoolean", "()Ljava/lang/Boolean;", "GetGetBooleanHandler")]
			get {
				// The lookup key is the Java method name, a dot, then its JNI descriptor.
				// "()Ljava/lang/Boolean;" means no parameters and a java.lang.Boolean result. A
				// key that does not match the Java class fails at run time, not at compile time.
				const global::System.String __id = "getBoolean.()Ljava/lang/Boolean;";
				// Passing null as the argument pointer is valid because the method takes no
				// parameters. Any Java exception thrown by the call comes back as a managed
				// exception from this line.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef makes the returned wrapper own the call's local reference, so
				// repeated reads in a long-running JNI frame do not pile up local references.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getInteger;
#pragma warning disable 0169
		static Delegate GetGetIntegerHandler ()
		{
			if (cb_getInteger == null)
				cb_getInteger = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetInteger);
			return cb_getInteger;
		}

		static IntPtr n_GetInteger (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Json.JsonValue __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonValue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Integer);
		}
#pragma warning restore 0169

		public virtual unsafe global::Java.Lang.Integer Integer {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.json']/class[@name='JsonValue']/method[@name='getInteger' and count(parameter)=0]"
			[Register ("getInteger", "()Ljava/lang/Integer;", "GetGetIntegerHandler")]
			get {
				const global::System.String __id = "getInteger.()Ljava/lang/Integer;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Like Boolean, Integer is boxed: a null Java result becomes a null
				// Java.Lang.Integer. Callers must check for null before reading the number out of
				// it.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_isBoolean;
#pragma warning disable 0169
		static Delegate GetIsBooleanHandler ()
		{
			if (cb_isBoolean == null)
				cb_isBoolean = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsBoolean);
			return cb_isBoolean;
		}

		static bool n_IsBoolean (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Json.JsonValue __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonValue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Boolean-returning callbacks need no handle conversion. The bool from the managed
			// property goes straight back to Java as the JNI jboolean.
			return __this.IsBoolean;
		}
#pragma warning restore 0169

		public virtual unsafe bool IsBoolean {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.json']/class[@name='JsonValue']/method[@name='isBoolean' and count(parameter)=0]"
			[Register ("isBoolean", "()Z", "GetIsBooleanHandler")]
			get {
				const global::System.String __id = "isBoolean.()Z";
				// InvokeVirtualBooleanMethod yields the primitive directly. Unlike the
				// object-returning getters, there is no reference to take over or release.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		static Delegate cb_isDouble;
#pragma warning disable 0169
		static Delegate GetIsDoubleHandler ()
		{
			if (cb_isDouble == null)
				cb_isDouble = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsDouble);
			return cb_isDouble;
		}

		static bool n_IsDouble (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Json.JsonValue __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonValue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsDouble;
		}
#pragma warning restore 0169

		public virtual unsafe bool IsDouble {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.json']/class[@name='JsonValue']/method[@name='isDouble' and count(parameter)=0]"
			[Register ("isDouble", "()Z", "GetIsDoubleHandler")]
			get {
				const global::System.String __id = "isDouble.()Z";
				// Each Is* property is one JNI round trip with no managed caching. A chain of
				// tests such as IsInteger, then IsLong, then IsDouble therefore makes three
				// separate calls into the JVM.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		static Delegate cb_isFloat;
#pragma warning disable 0169
		static Delegate GetIsFloatHandler ()
		{
			if (cb_isFloat == null)
				cb_isFloat = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsFloat);
			return cb_isFloat;
		}

		static bool n_IsFloat (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Json.JsonValue __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonValue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsFloat;
		}
#pragma warning restore 0169

		public virtual unsafe bool IsFloat {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.json']/class[@name='JsonValue']/method[@name='isFloat' and count(parameter)=0]"
			[Register ("isFloat", "()Z", "GetIsFloatHandler")]
			get {
				const global::System.String __id = "isFloat.()Z";
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		static Delegate cb_isInteger;
#pragma warning disable 0169
		/// <summary>
		/// The connector name in each Register attribute, here GetIsIntegerHandler, is how the
		/// runtime finds this factory. It uses it when it registers native methods for a Java class
		/// that stands in for a managed subclass.
		/// </summary>
		static Delegate GetIsIntegerHandler ()
		{
			if (cb_isInteger == null)
				cb_isInteger = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsInteger);
			return cb_isInteger;
		}

		static bool n_IsInteger (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Json.JsonValue __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonValue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsInteger;
		}
#pragma warning restore 0169

		public virtual unsafe bool IsInteger {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.json']/class[@name='JsonValue']/method[@name='isInteger' and count(parameter)=0]"
			[Register ("isInteger", "()Z", "GetIsIntegerHandler")]
			get {
				const global::System.String __id = "isInteger.()Z";
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		static Delegate cb_isJsonList;
#pragma warning disable 0169
		static Delegate GetIsJsonListHandler ()
		{
			if (cb_isJsonList == null)
				cb_isJsonList = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsJsonList);
			return cb_isJsonList;
		}

		static bool n_IsJsonList (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Json.JsonValue __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonValue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsJsonList;
		}
#pragma warning restore 0169

		public virtual unsafe bool IsJsonList {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.json']/class[@name='JsonValue']/method[@name='isJsonList' and count(parameter)=0]"
			[Register ("isJsonList", "()Z", "GetIsJsonListHandler")]
			get {
				const global::System.String __id = "isJsonList.()Z";
				// Like every Is* getter, this only relays the Java answer. Which kinds count as a
				// list is decided by the Java method, not by anything in this class.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		static Delegate cb_isJsonMap;
#pragma warning disable 0169
		static Delegate GetIsJsonMapHandler ()
		{
			if (cb_isJsonMap == null)
				cb_isJsonMap = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsJsonMap);
			return cb_isJsonMap;
		}

		static bool n_IsJsonMap (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Json.JsonValue __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonValue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsJsonMap;
		}
#pragma warning restore 0169

		public virtual unsafe bool IsJsonMap {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.json']/class[@name='JsonValue']/method[@name='isJsonMap' and count(parameter)=0]"
			[Register ("isJsonMap", "()Z", "GetIsJsonMapHandler")]
			get {
				const global::System.String __id = "isJsonMap.()Z";
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		static Delegate cb_isLong;
#pragma warning disable 0169
		static Delegate GetIsLongHandler ()
		{
			if (cb_isLong == null)
				cb_isLong = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsLong);
			return cb_isLong;
		}

		static bool n_IsLong (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Json.JsonValue __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonValue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsLong;
		}
#pragma warning restore 0169

		public virtual unsafe bool IsLong {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.json']/class[@name='JsonValue']/method[@name='isLong' and count(parameter)=0]"
			[Register ("isLong", "()Z", "GetIsLongHandler")]
			get {
				const global::System.String __id = "isLong.()Z";
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		static Delegate cb_isNull;
#pragma warning disable 0169
		static Delegate GetIsNullHandler ()
		{
			if (cb_isNull == null)
				cb_isNull = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsNull);
			return cb_isNull;
		}

		static bool n_IsNull (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Json.JsonValue __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonValue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsNull;
		}
#pragma warning restore 0169

		/// <summary>
		/// IsNull asks the Java object about its JSON value. Calling it on a null managed JsonValue
		/// reference throws NullReferenceException before any JNI call is made.
		/// </summary>
		public virtual unsafe bool IsNull {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.json']/class[@name='JsonValue']/method[@name='isNull' and count(parameter)=0]"
			[Register ("isNull", "()Z", "GetIsNullHandler")]
			get {
				const global::System.String __id = "isNull.()Z";
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		static Delegate cb_isNumber;
#pragma warning disable 0169
		static Delegate GetIsNumberHandler ()
		{
			if (cb_isNumber == null)
				cb_isNumber = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsNumber);
			return cb_isNumber;
		}

		static bool n_IsNumber (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Json.JsonValue __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonValue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsNumber;
		}
#pragma warning restore 0169

		public virtual unsafe bool IsNumber {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.json']/class[@name='JsonValue']/method[@name='isNumber' and count(parameter)=0]"
			[Register ("isNumber", "()Z", "GetIsNumberHandler")]
			get {
				const global::System.String __id = "isNumber.()Z";
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		static Delegate cb_isString;
#pragma warning disable 0169
		static Delegate GetIsStringHandler ()
		{
			if (cb_isString == null)
				cb_isString = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsString);
			return cb_isString;
		}

		static bool n_IsString (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Json.JsonValue __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonValue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsString;
		}
#pragma warning restore 0169

		public virtual unsafe bool IsString {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.json']/class[@name='JsonValue']/method[@name='isString' and count(parameter)=0]"
			[Register ("isString", "()Z", "GetIsStringHandler")]
			get {
				const global::System.String __id = "isString.()Z";
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		static Delegate cb_getList;
#pragma warning disable 0169
		static Delegate GetGetListHandler ()
		{
			if (cb_getList == null)
				cb_getList = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetList);
			return cb_getList;
		}

		static IntPtr n_GetList (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Json.JsonValue __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonValue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed JsonList returned by the property, or by an override, is turned into a
			// fresh local handle for Java. A null list goes back as a null handle.
			return JNIEnv.ToLocalJniHandle (__this.List);
		}
#pragma warning restore 0169

		/// <summary>
		/// List and Map return JsonList and JsonMap peers. OptList, OptMap, RequireList and
		/// RequireMap are separate Java methods with their own descriptors, and this class only
		/// forwards to them. What each does with a value of another kind is settled on the Java
		/// side.
		/// </summary>
		public virtual unsafe global::ElnoNix.Json.JsonList List {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.json']/class[@name='JsonValue']/method[@name='getList' and count(parameter)=0]"
			[Register ("getList", "()Lcom/elnonix/json/JsonList;", "GetGetListHandler")]
			get {
				const global::System.String __id = "getList.()Lcom/elnonix/json/JsonList;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonList> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getMap;
#pragma warning disable 0169
		static Delegate GetGetMapHandler ()
		{
			if (cb_getMap == null)
				cb_getMap = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMap);
			return cb_getMap;
		}

		static IntPtr n_GetMap (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Json.JsonValue __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonValue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Map);
		}
#pragma warning restore 0169

		public virtual unsafe global::ElnoNix.Json.JsonMap Map {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.json']/class[@name='JsonValue']/method[@name='getMap' and count(parameter)=0]"
			[Register ("getMap", "()Lcom/elnonix/json/JsonMap;", "GetGetMapHandler")]
			get {
				const global::System.String __id = "getMap.()Lcom/elnonix/json/JsonMap;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The descriptor "()Lcom/elnonix/json/JsonMap;" must name the same Java class that
				// JsonMap is registered for. Otherwise the method lookup fails, or the wrapper is
				// created with the wrong managed type.
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonMap> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getNumber;
#pragma warning disable 0169
		static Delegate GetGetNumberHandler ()
		{
			if (cb_getNumber == null)
				cb_getNumber = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetNumber);
			return cb_getNumber;
		}

		static IntPtr n_GetNumber (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Json.JsonValue __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonValue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Number);
		}
#pragma warning restore 0169

		public virtual unsafe global::Java.Lang.Number Number {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.json']/class[@name='JsonValue']/method[@name='getNumber' and count(parameter)=0]"
			[Register ("getNumber", "()Ljava/lang/Number;", "GetGetNumberHandler")]
			get {
				const global::System.String __id = "getNumber.()Ljava/lang/Number;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Java.Lang.Number is the common wrapper for all boxed Java numeric types. To read
				// a value out, callers go through its conversion methods or use GetInt, GetLong,
				// GetDouble or GetFloat.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Number> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getString;
#pragma warning disable 0169
		static Delegate GetGetStringHandler ()
		{
			if (cb_getString == null)
				cb_getString = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetString);
			return cb_getString;
		}

		static IntPtr n_GetString (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Json.JsonValue __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonValue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JNIEnv.NewString copies the managed string into a new Java string local reference
			// for the return value. A null managed string goes back as a null handle.
			return JNIEnv.NewString (__this.String);
		}
#pragma warning restore 0169

		/// <summary>
		/// This property maps java.lang.String to a managed string, so its getter ends with
		/// JNIEnv.GetString rather than GetObject.
		/// </summary>
		public virtual unsafe string String {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.json']/class[@name='JsonValue']/method[@name='getString' and count(parameter)=0]"
			[Register ("getString", "()Ljava/lang/String;", "GetGetStringHandler")]
			get {
				const global::System.String __id = "getString.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetString copies the Java characters into a managed string and, with
				// TransferLocalRef, deletes the local reference. A null Java result gives a null
				// string.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getValue;
#pragma warning disable 0169
		static Delegate GetGetValueHandler ()
		{
			if (cb_getValue == null)
				cb_getValue = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetValue);
			return cb_getValue;
		}

		static IntPtr n_GetValue (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Json.JsonValue __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonValue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Value);
		}
#pragma warning restore 0169

		public virtual unsafe global::Java.Lang.Object Value {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.json']/class[@name='JsonValue']/method[@name='getValue' and count(parameter)=0]"
			[Register ("getValue", "()Ljava/lang/Object;", "GetGetValueHandler")]
			get {
				const global::System.String __id = "getValue.()Ljava/lang/Object;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The peer's managed type is chosen at run time from the Java object's class.
				// Callers may need to cast, or to test the Is* properties, before treating the
				// result as a specific type.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_coerceString;
#pragma warning disable 0169
		static Delegate GetCoerceStringHandler ()
		{
			if (cb_coerceString == null)
				cb_coerceString = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_CoerceString);
			return cb_coerceString;
		}

		static IntPtr n_CoerceString (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Json.JsonValue __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonValue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Unlike the String getter callback, this calls a method. The override of CoerceString
			// runs, and its managed string is copied into a new Java string for the caller.
			return JNIEnv.NewString (__this.CoerceString ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.json']/class[@name='JsonValue']/method[@name='coerceString' and count(parameter)=0]"
		[Register ("coerceString", "()Ljava/lang/String;", "GetCoerceStringHandler")]
		public virtual unsafe string CoerceString ()
		{
			const global::System.String __id = "coerceString.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// This has the same invocation shape as the String getter but is bound to
			// coerceString. What text it produces for values that are not strings comes entirely
			// from the Java method.
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_describeContents;
#pragma warning disable 0169
		static Delegate GetDescribeContentsHandler ()
		{
			if (cb_describeContents == null)
				cb_describeContents = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_DescribeContents);
			return cb_describeContents;
		}

		static int n_DescribeContents (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Json.JsonValue __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonValue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The int from the managed override goes back to Java unchanged, because JNI ints need
			// no marshalling.
			return __this.DescribeContents ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.json']/class[@name='JsonValue']/method[@name='describeContents' and count(parameter)=0]"
		[Register ("describeContents", "()I", "GetDescribeContentsHandler")]
		public virtual unsafe int DescribeContents ()
		{
			// InvokeVirtualInt32Method maps the Java int of the "()I" descriptor straight to
			// Int32.
			const global::System.String __id = "describeContents.()I";
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			return __rm;
		}

		/// <summary>
		/// The _Z suffix separates this callback from the parameterless getBoolean one above. Both
		/// Java methods are named getBoolean and differ only by descriptor, "()Ljava/lang/Boolean;"
		/// versus "(Z)Z".
		/// </summary>
		static Delegate cb_getBoolean_Z;
#pragma warning disable 0169
		static Delegate GetGetBoolean_ZHandler ()
		{
			if (cb_getBoolean_Z == null)
				cb_getBoolean_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, bool>) n_GetBoolean_Z);
			return cb_getBoolean_Z;
		}

		static bool n_GetBoolean_Z (IntPtr jnienv, IntPtr native__this, bool defaultValue)
		{
			global::ElnoNix.Json.JsonValue __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonValue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The defaultValue arrives already as a managed bool, because primitive JNI arguments
			// need no unwrapping before the managed override is called.
			return __this.GetBoolean (defaultValue);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.json']/class[@name='JsonValue']/method[@name='getBoolean' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("getBoolean", "(Z)Z", "GetGetBoolean_ZHandler")]
		public virtual unsafe bool GetBoolean (bool defaultValue)
		{
			const global::System.String __id = "getBoolean.(Z)Z";
			// stackalloc gives a one-slot argument array on the stack that is valid only during
			// this call. That is why the method is unsafe and the pointer is never stored.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A primitive argument holds no JNI reference. Unlike GetString(string), nothing here
			// has to be released in a finally block.
			__args [0] = new JniArgumentValue (defaultValue);
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			return __rm;
		}

		static Delegate cb_getDouble_D;
#pragma warning disable 0169
		static Delegate GetGetDouble_DHandler ()
		{
			if (cb_getDouble_D == null)
				cb_getDouble_D = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double, double>) n_GetDouble_D);
			return cb_getDouble_D;
		}

		static double n_GetDouble_D (IntPtr jnienv, IntPtr native__this, double defaultValue)
		{
			global::ElnoNix.Json.JsonValue __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonValue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetDouble (defaultValue);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.json']/class[@name='JsonValue']/method[@name='getDouble' and count(parameter)=1 and parameter[1][@type='double']]"
		[Register ("getDouble", "(D)D", "GetGetDouble_DHandler")]
		public virtual unsafe double GetDouble (double defaultValue)
		{
			// "(D)D" means one double parameter and a double result, which
			// InvokeVirtualDoubleMethod returns as a C# double unchanged.
			const global::System.String __id = "getDouble.(D)D";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (defaultValue);
			var __rm = _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, __args);
			return __rm;
		}

		static Delegate cb_getFloat_F;
#pragma warning disable 0169
		static Delegate GetGetFloat_FHandler ()
		{
			if (cb_getFloat_F == null)
				cb_getFloat_F = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, float>) n_GetFloat_F);
			return cb_getFloat_F;
		}

		static float n_GetFloat_F (IntPtr jnienv, IntPtr native__this, float defaultValue)
		{
			global::ElnoNix.Json.JsonValue __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonValue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetFloat (defaultValue);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.json']/class[@name='JsonValue']/method[@name='getFloat' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("getFloat", "(F)F", "GetGetFloat_FHandler")]
		public virtual unsafe float GetFloat (float defaultValue)
		{
			const global::System.String __id = "getFloat.(F)F";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (defaultValue);
			// A Java float maps to System.Single, hence InvokeVirtualSingleMethod and the "(F)F"
			// descriptor.
			var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, __args);
			return __rm;
		}

		static Delegate cb_getInt_I;
#pragma warning disable 0169
		static Delegate GetGetInt_IHandler ()
		{
			if (cb_getInt_I == null)
				cb_getInt_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_GetInt_I);
			return cb_getInt_I;
		}

		static int n_GetInt_I (IntPtr jnienv, IntPtr native__this, int defaultValue)
		{
			global::ElnoNix.Json.JsonValue __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonValue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetInt (defaultValue);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.json']/class[@name='JsonValue']/method[@name='getInt' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getInt", "(I)I", "GetGetInt_IHandler")]
		public virtual unsafe int GetInt (int defaultValue)
		{
			const global::System.String __id = "getInt.(I)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// For example, GetInt(7) places 7 in the single slot as a jint and calls getInt with
			// descriptor "(I)I". The Java int comes back as is; any choice between the stored
			// value and 7 is made in Java.
			__args [0] = new JniArgumentValue (defaultValue);
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

		static Delegate cb_getLong_J;
#pragma warning disable 0169
		static Delegate GetGetLong_JHandler ()
		{
			if (cb_getLong_J == null)
				cb_getLong_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, long>) n_GetLong_J);
			return cb_getLong_J;
		}

		static long n_GetLong_J (IntPtr jnienv, IntPtr native__this, long defaultValue)
		{
			global::ElnoNix.Json.JsonValue __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonValue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetLong (defaultValue);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.json']/class[@name='JsonValue']/method[@name='getLong' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("getLong", "(J)J", "GetGetLong_JHandler")]
		public virtual unsafe long GetLong (long defaultValue)
		{
			const global::System.String __id = "getLong.(J)J";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (defaultValue);
			// "J" is the JNI code for a 64-bit long, so the value passes both ways without
			// narrowing.
			var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, __args);
			return __rm;
		}

		static Delegate cb_getString_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetString_Ljava_lang_String_Handler ()
		{
			if (cb_getString_Ljava_lang_String_ == null)
				cb_getString_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetString_Ljava_lang_String_);
			return cb_getString_Ljava_lang_String_;
		}

		static IntPtr n_GetString_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_defaultValue)
		{
			global::ElnoNix.Json.JsonValue __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonValue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The defaultValue handle belongs to Java's call frame. It is read with DoNotTransfer
			// and is not deleted here.
			string defaultValue = JNIEnv.GetString (native_defaultValue, JniHandleOwnership.DoNotTransfer);
			// The managed result is copied into a new Java string that Java then owns. Only the
			// returned handle leaves this method.
			return JNIEnv.NewString (__this.GetString (defaultValue));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.json']/class[@name='JsonValue']/method[@name='getString' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getString", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetString_Ljava_lang_String_Handler")]
		public virtual unsafe string GetString (string defaultValue)
		{
			// Creates a Java string local reference from the managed argument. A null defaultValue
			// gives a zero handle, so Java receives null.
			IntPtr native_defaultValue = JNIEnv.NewString (defaultValue);
			try {
				const global::System.String __id = "getString.(Ljava/lang/String;)Ljava/lang/String;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_defaultValue);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The result is read before the finally block runs, so the argument reference is
				// still valid for the whole duration of the Java call.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deletes the argument's local reference whether the call returns or Java throws.
				// This keeps local references from building up when GetString is called in a loop.
				JNIEnv.DeleteLocalRef (native_defaultValue);
			}
		}

		static Delegate cb_optList;
#pragma warning disable 0169
		static Delegate GetOptListHandler ()
		{
			if (cb_optList == null)
				cb_optList = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_OptList);
			return cb_optList;
		}

		static IntPtr n_OptList (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Json.JsonValue __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonValue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.OptList ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.json']/class[@name='JsonValue']/method[@name='optList' and count(parameter)=0]"
		[Register ("optList", "()Lcom/elnonix/json/JsonList;", "GetOptListHandler")]
		public virtual unsafe global::ElnoNix.Json.JsonList OptList ()
		{
			const global::System.String __id = "optList.()Lcom/elnonix/json/JsonList;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonList> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_optMap;
#pragma warning disable 0169
		static Delegate GetOptMapHandler ()
		{
			if (cb_optMap == null)
				cb_optMap = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_OptMap);
			return cb_optMap;
		}

		static IntPtr n_OptMap (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Json.JsonValue __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonValue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.OptMap ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.json']/class[@name='JsonValue']/method[@name='optMap' and count(parameter)=0]"
		[Register ("optMap", "()Lcom/elnonix/json/JsonMap;", "GetOptMapHandler")]
		public virtual unsafe global::ElnoNix.Json.JsonMap OptMap ()
		{
			const global::System.String __id = "optMap.()Lcom/elnonix/json/JsonMap;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonMap> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_optString;
#pragma warning disable 0169
		static Delegate GetOptStringHandler ()
		{
			if (cb_optString == null)
				cb_optString = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_OptString);
			return cb_optString;
		}

		static IntPtr n_OptString (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Json.JsonValue __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonValue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.OptString ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.json']/class[@name='JsonValue']/method[@name='optString' and count(parameter)=0]"
		[Register ("optString", "()Ljava/lang/String;", "GetOptStringHandler")]
		public virtual unsafe string OptString ()
		{
			const global::System.String __id = "optString.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.json']/class[@name='JsonValue']/method[@name='parseString' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("parseString", "(Ljava/lang/String;)Lcom/elnonix/json/JsonValue;", "")]
		public static unsafe global::ElnoNix.Json.JsonValue ParseString (string jsonString)
		{
			// Converts jsonString to a Java string before the static call. Register carries an
			// empty connector and there is no n_ callback, because static methods are not
			// dispatched virtually and Java never calls back into managed code for them.
			IntPtr native_jsonString = JNIEnv.NewString (jsonString);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_jsonString);
				// Static calls go through _members.StaticMethods on the class itself, with no
				// instance. A Java exception raised here, for example on text the Java parser
				// rejects, propagates as a managed exception after the finally block frees
				// native_jsonString.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("parseString.(Ljava/lang/String;)Lcom/elnonix/json/JsonValue;", __args);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonValue> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The string argument is freed whatever the outcome. The returned JsonValue peer
				// holds its own reference and does not depend on it.
				JNIEnv.DeleteLocalRef (native_jsonString);
			}
		}

		static Delegate cb_requireList;
#pragma warning disable 0169
		static Delegate GetRequireListHandler ()
		{
			if (cb_requireList == null)
				cb_requireList = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_RequireList);
			return cb_requireList;
		}

		static IntPtr n_RequireList (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Json.JsonValue __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonValue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.RequireList ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.json']/class[@name='JsonValue']/method[@name='requireList' and count(parameter)=0]"
		[Register ("requireList", "()Lcom/elnonix/json/JsonList;", "GetRequireListHandler")]
		public virtual unsafe global::ElnoNix.Json.JsonList RequireList ()
		{
			const global::System.String __id = "requireList.()Lcom/elnonix/json/JsonList;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// RequireList shares OptList's descriptor and invocation shape. The only difference on
			// this side is the Java method name in the key.
			return global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonList> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_requireMap;
#pragma warning disable 0169
		static Delegate GetRequireMapHandler ()
		{
			if (cb_requireMap == null)
				cb_requireMap = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_RequireMap);
			return cb_requireMap;
		}

		static IntPtr n_RequireMap (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Json.JsonValue __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonValue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.RequireMap ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.json']/class[@name='JsonValue']/method[@name='requireMap' and count(parameter)=0]"
		[Register ("requireMap", "()Lcom/elnonix/json/JsonMap;", "GetRequireMapHandler")]
		public virtual unsafe global::ElnoNix.Json.JsonMap RequireMap ()
		{
			const global::System.String __id = "requireMap.()Lcom/elnonix/json/JsonMap;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonMap> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_requireString;
#pragma warning disable 0169
		static Delegate GetRequireStringHandler ()
		{
			if (cb_requireString == null)
				cb_requireString = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_RequireString);
			return cb_requireString;
		}

		static IntPtr n_RequireString (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Json.JsonValue __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonValue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.RequireString ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.json']/class[@name='JsonValue']/method[@name='requireString' and count(parameter)=0]"
		[Register ("requireString", "()Ljava/lang/String;", "GetRequireStringHandler")]
		public virtual unsafe string RequireString ()
		{
			const global::System.String __id = "requireString.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_toJsonValue;
#pragma warning disable 0169
		static Delegate GetToJsonValueHandler ()
		{
			if (cb_toJsonValue == null)
				cb_toJsonValue = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ToJsonValue);
			return cb_toJsonValue;
		}

		static IntPtr n_ToJsonValue (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Json.JsonValue __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonValue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ToJsonValue ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.json']/class[@name='JsonValue']/method[@name='toJsonValue' and count(parameter)=0]"
		[Register ("toJsonValue", "()Lcom/elnonix/json/JsonValue;", "GetToJsonValueHandler")]
		public virtual unsafe global::ElnoNix.Json.JsonValue ToJsonValue ()
		{
			const global::System.String __id = "toJsonValue.()Lcom/elnonix/json/JsonValue;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonValue> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.json']/class[@name='JsonValue']/method[@name='wrap' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("wrap", "(Z)Lcom/elnonix/json/JsonValue;", "")]
		public static unsafe global::ElnoNix.Json.JsonValue Wrap (bool value)
		{
			// C# chooses the Wrap overload at compile time from the argument's static type.
			// Wrap(true) binds here with "(Z)", Wrap(3) binds the int overload, Wrap(3L) the long
			// one, and Wrap('x') the char one.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (value);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("wrap.(Z)Lcom/elnonix/json/JsonValue;", __args);
			return global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonValue> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.json']/class[@name='JsonValue']/method[@name='wrap' and count(parameter)=1 and parameter[1][@type='char']]"
		[Register ("wrap", "(C)Lcom/elnonix/json/JsonValue;", "")]
		public static unsafe global::ElnoNix.Json.JsonValue Wrap (char value)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// JniArgumentValue(char) passes a single UTF-16 code unit as a Java char. A character
			// outside the Basic Multilingual Plane needs two chars and cannot go through this
			// overload.
			__args [0] = new JniArgumentValue (value);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("wrap.(C)Lcom/elnonix/json/JsonValue;", __args);
			return global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonValue> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.json']/class[@name='JsonValue']/method[@name='wrap' and count(parameter)=1 and parameter[1][@type='com.elnonix.json.JsonSerializable']]"
		[Register ("wrap", "(Lcom/elnonix/json/JsonSerializable;)Lcom/elnonix/json/JsonValue;", "")]
		public static unsafe global::ElnoNix.Json.JsonValue Wrap (global::ElnoNix.Json.IJsonSerializable value)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The interface is cast to Java.Lang.Object to reach its JNI handle, so the
				// argument must be a Java-backed peer. Any other implementation throws
				// InvalidCastException here, before any JNI call, and a null argument passes a
				// zero handle.
				__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("wrap.(Lcom/elnonix/json/JsonSerializable;)Lcom/elnonix/json/JsonValue;", __args);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonValue> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// KeepAlive keeps value reachable until the Java call has returned. Only its raw
				// handle was passed, so without this the peer could be collected and its reference
				// released while Java is still using it.
				global::System.GC.KeepAlive (value);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.json']/class[@name='JsonValue']/method[@name='wrap' and count(parameter)=1 and parameter[1][@type='double']]"
		[Register ("wrap", "(D)Lcom/elnonix/json/JsonValue;", "")]
		public static unsafe global::ElnoNix.Json.JsonValue Wrap (double value)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The double goes across as a JNI jdouble with descriptor "(D)", so no boxing or
			// reference handling is needed.
			__args [0] = new JniArgumentValue (value);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("wrap.(D)Lcom/elnonix/json/JsonValue;", __args);
			return global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonValue> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.json']/class[@name='JsonValue']/method[@name='wrap' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("wrap", "(I)Lcom/elnonix/json/JsonValue;", "")]
		public static unsafe global::ElnoNix.Json.JsonValue Wrap (int value)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// For example, Wrap(42) puts 42 into the only slot as a jint and calls the static wrap
			// with "(I)". The returned JsonValue peer owns the result reference.
			__args [0] = new JniArgumentValue (value);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("wrap.(I)Lcom/elnonix/json/JsonValue;", __args);
			return global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonValue> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.json']/class[@name='JsonValue']/method[@name='wrap' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[Register ("wrap", "(Ljava/lang/Object;)Lcom/elnonix/json/JsonValue;", "")]
		public static unsafe global::ElnoNix.Json.JsonValue Wrap (global::Java.Lang.Object @object)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A managed string argument binds to Wrap(string), not this overload, because
				// string is the better match. Only objects already typed as Java.Lang.Object reach
				// here, and null passes a zero handle.
				__args [0] = new JniArgumentValue (@object == null ? IntPtr.Zero : ((global::Java.Lang.Object) @object).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("wrap.(Ljava/lang/Object;)Lcom/elnonix/json/JsonValue;", __args);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonValue> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (@object);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.json']/class[@name='JsonValue']/method[@name='wrap' and count(parameter)=2 and parameter[1][@type='java.lang.Object'] and parameter[2][@type='com.elnonix.json.JsonValue']]"
		[Register ("wrap", "(Ljava/lang/Object;Lcom/elnonix/json/JsonValue;)Lcom/elnonix/json/JsonValue;", "")]
		public static unsafe global::ElnoNix.Json.JsonValue Wrap (global::Java.Lang.Object @object, global::ElnoNix.Json.JsonValue defaultValue)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Slot order must follow the descriptor: the object goes in slot 0 and the
				// JsonValue defaultValue in slot 1. Either one may be null and is then passed as a
				// zero handle.
				__args [0] = new JniArgumentValue (@object == null ? IntPtr.Zero : ((global::Java.Lang.Object) @object).Handle);
				__args [1] = new JniArgumentValue (defaultValue == null ? IntPtr.Zero : ((global::Java.Lang.Object) defaultValue).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("wrap.(Ljava/lang/Object;Lcom/elnonix/json/JsonValue;)Lcom/elnonix/json/JsonValue;", __args);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonValue> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Both arguments were passed only as raw handles, so both must stay reachable
				// until the static call has returned.
				global::System.GC.KeepAlive (@object);
				global::System.GC.KeepAlive (defaultValue);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.json']/class[@name='JsonValue']/method[@name='wrap' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("wrap", "(Ljava/lang/String;)Lcom/elnonix/json/JsonValue;", "")]
		public static unsafe global::ElnoNix.Json.JsonValue Wrap (string value)
		{
			// Creates a Java string for value before the call; a null value becomes a zero handle.
			// The finally block deletes it once wrap has returned or thrown.
			IntPtr native_value = JNIEnv.NewString (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("wrap.(Ljava/lang/String;)Lcom/elnonix/json/JsonValue;", __args);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonValue> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.json']/class[@name='JsonValue']/method[@name='wrap' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("wrap", "(J)Lcom/elnonix/json/JsonValue;", "")]
		public static unsafe global::ElnoNix.Json.JsonValue Wrap (long value)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The long is passed as a JNI jlong with descriptor "(J)". Wrap(5) does not come here,
			// because an int literal prefers the int overload.
			__args [0] = new JniArgumentValue (value);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("wrap.(J)Lcom/elnonix/json/JsonValue;", __args);
			return global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonValue> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.json']/class[@name='JsonValue']/method[@name='wrapOpt' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[Register ("wrapOpt", "(Ljava/lang/Object;)Lcom/elnonix/json/JsonValue;", "")]
		public static unsafe global::ElnoNix.Json.JsonValue WrapOpt (global::Java.Lang.Object @object)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// WrapOpt takes the same argument as Wrap(Object) but calls the separate Java
				// method wrapOpt. Any difference between the two, including how each treats null,
				// is settled in Java.
				__args [0] = new JniArgumentValue (@object == null ? IntPtr.Zero : ((global::Java.Lang.Object) @object).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("wrapOpt.(Ljava/lang/Object;)Lcom/elnonix/json/JsonValue;", __args);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonValue> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (@object);
			}
		}

		/// <summary>
		/// The callback type is an Action rather than a Func because writeToParcel returns void, so
		/// nothing travels back to Java except a possible exception.
		/// </summary>
		static Delegate cb_writeToParcel_Landroid_os_Parcel_I;
#pragma warning disable 0169
		static Delegate GetWriteToParcel_Landroid_os_Parcel_IHandler ()
		{
			if (cb_writeToParcel_Landroid_os_Parcel_I == null)
				cb_writeToParcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_WriteToParcel_Landroid_os_Parcel_I);
			return cb_writeToParcel_Landroid_os_Parcel_I;
		}

		static void n_WriteToParcel_Landroid_os_Parcel_I (IntPtr jnienv, IntPtr native__this, IntPtr native_dest, int native_flags)
		{
			global::ElnoNix.Json.JsonValue __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonValue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The parcel reference belongs to Java's frame, so the peer is obtained with
			// DoNotTransfer and the Java parcel is left untouched in ownership.
			global::Android.OS.Parcel dest = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_dest, JniHandleOwnership.DoNotTransfer);
			// The int flags are cast back to ParcelableWriteFlags. The C# enum cast keeps every
			// bit, including values that match no named member.
			var flags = (global::Android.OS.ParcelableWriteFlags) native_flags;
			__this.WriteToParcel (dest, flags);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.json']/class[@name='JsonValue']/method[@name='writeToParcel' and count(parameter)=2 and parameter[1][@type='android.os.Parcel'] and parameter[2][@type='int']]"
		[Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "GetWriteToParcel_Landroid_os_Parcel_IHandler")]
		public virtual unsafe void WriteToParcel (global::Android.OS.Parcel dest, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags flags)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null dest passes a zero handle to Java. No check is made on the managed side,
				// so how a null parcel is handled is up to the Java method.
				__args [0] = new JniArgumentValue (dest == null ? IntPtr.Zero : ((global::Java.Lang.Object) dest).Handle);
				// The enum is cast to int to match the "I" in the descriptor
				// "(Landroid/os/Parcel;I)V".
				__args [1] = new JniArgumentValue ((int) flags);
				const global::System.String __id = "writeToParcel.(Landroid/os/Parcel;I)V";
				// InvokeVirtualVoidMethod returns nothing, so there is no result reference to take
				// over or release.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the Parcel peer alive until Java finishes writing into it, since only its
				// raw handle was passed.
				global::System.GC.KeepAlive (dest);
			}
		}

		/// <summary>
		/// This is the member table that every member above reads. It resolves method and field IDs
		/// from the "name.signature" keys and caches them, and binds the JNI class name
		/// "com/elnonix/json/JsonValue" to this managed type. Although it is declared last, C# runs
		/// static field initializers before any static member of the type is first used.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/json/JsonValue", typeof (global::ElnoNix.Json.JsonValue));
	}
}
