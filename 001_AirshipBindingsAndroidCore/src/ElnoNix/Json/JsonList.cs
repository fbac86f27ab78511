/*
 * Exposes a Java JSON list object to managed code and lets Java reach managed overrides of its
 * methods. Each managed member looks up the Java method in the shared static `_members` table by a
 * "name.signature" key and invokes it virtually through JNI. Each `n_` method is the reverse path:
 * a Java call arrives with raw handles, is turned into the managed peer and argument objects, and
 * is forwarded to the matching virtual member. The `Get...Handler` methods build these `n_`
 * delegates lazily and cache them in the `cb_` fields. References that Java hands back are wrapped
 * with `TransferLocalRef`, so the wrapper takes over each local reference.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using Java.Util;

namespace ElnoNix.Json {

	/// <summary>
	/// Binds this type to the Java class com/elnonix/json/JsonList; DoNotGenerateAcw stops a Java
	/// callable wrapper from being emitted for it.
	/// </summary>
	[global::Android.Runtime.Register ("com/elnonix/json/JsonList", DoNotGenerateAcw=true)]
	public class JsonList : global::Java.Lang.Object, global::ElnoNix.Json.IJsonSerializable, global::Java.Lang.IIterable {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.elnonix.json']/class[@name='JsonList']/field[@name='EMPTY_LIST']"
		[Register ("EMPTY_LIST")]
		public static global::ElnoNix.Json.JsonList EmptyList {
			get {
				// Reads the static Java field on every access, keyed by field name plus JNI type
				// signature, and wraps the returned local reference, taking ownership of it.
				return GetObject<global::ElnoNix.Json.JsonList>(_members.StaticFields.GetObjectValue ("EMPTY_LIST.Lcom/elnonix/json/JsonList;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Hides the base member of the same name and yields the JNI class handle held by
		/// `_members`.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returning `_members` makes base-class member lookups resolve against this Java class
			// rather than java.lang.Object.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Reports this binding's Java class to the base Object logic; ThresholdType below
			// gives the matching managed type.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when wrapping a Java object that already exists; `transfer` says whether this
		/// wrapper takes over the given reference.
		/// </summary>
		protected JsonList (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// Per-class table shared by every member and callback here; all method and field lookups
		/// go through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/json/JsonList", typeof (JsonList));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.elnonix.json']/class[@name='JsonList']/constructor[@name='JsonList' and count(parameter)=1 and parameter[1][@type='java.util.List']]"
		[Register (".ctor", "(Ljava/util/List;)V", "")]
		public unsafe JsonList (global::System.Collections.Generic.IList<global::ElnoNix.Json.JsonValue> list) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call was given IntPtr.Zero, so a non-zero Handle means a Java peer was
			// already attached and building a second one must be skipped.
			if (Handle != IntPtr.Zero)
				return;

			// Produces a new local Java reference for the managed list; the finally block deletes
			// it, so it must not outlive this constructor.
			var __ptr = JavaList<global::ElnoNix.Json.JsonValue>.ToLocalJniHandle (list);
			try {
				JniArgumentValue* __argst = stackalloc JniArgumentValue [1];
				__argst [0] = new JniArgumentValue (__ptr);
				// Passing GetType() rather than typeof(JsonList) lets a managed subclass get an
				// instance of its own Java type.
				var __o = _members.InstanceMethods.StartCreateInstance ("(Ljava/util/List;)V", GetType (), __argst);
				// The wrapper adopts the new object's local reference before FinishCreateInstance
				// runs the Java constructor with the list argument.
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/util/List;)V", this, __argst);
			} finally {
				// Runs whether or not construction throws, so the list reference is never leaked;
				// KeepAlive holds the managed list reachable until the Java call has finished.
				JNIEnv.DeleteLocalRef (__ptr);
				GC.KeepAlive (list);
			}
		}

		/// <summary>
		/// Cached callback delegate, built on the first request from GetIsEmptyHandler; each `cb_`
		/// field below follows the same pattern.
		/// </summary>
		static Delegate? cb_isEmpty;
#pragma warning disable 0169
		static Delegate GetIsEmptyHandler ()
		{
			if (cb_isEmpty == null)
				cb_isEmpty = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsEmpty);
			return cb_isEmpty;
		}

		static bool n_IsEmpty (IntPtr jnienv, IntPtr native__this)
		{
			// Called from Java on a managed instance: the peer is looked up without taking the
			// reference, then the virtual property runs, so a managed override is what Java sees.
			var __this = GetObject<global::ElnoNix.Json.JsonList> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsEmpty;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.json']/class[@name='JsonList']/method[@name='isEmpty' and count(parameter)=0]"
		public virtual unsafe bool IsEmpty {
			// Names the Java method, its JNI signature and the handler that supplies the callback
			// used to route Java calls back here.
			[Register ("isEmpty", "()Z", "GetIsEmptyHandler")]
			get {
				const string __id = "isEmpty.()Z";
				
				// A null argument pointer is passed because isEmpty takes no parameters; the
				// virtual dispatch lets a Java subclass override take effect.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		static Delegate? cb_getList;
#pragma warning disable 0169
		static Delegate GetGetListHandler ()
		{
			if (cb_getList == null)
				cb_getList = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetList);
			return cb_getList;
		}

		static IntPtr n_GetList (IntPtr jnienv, IntPtr native__this)
		{
			var __this = GetObject<global::ElnoNix.Json.JsonList> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed result into a fresh local reference, which is returned to the
			// Java caller.
			return JavaList<global::ElnoNix.Json.JsonValue>.ToLocalJniHandle (__this.List);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.json']/class[@name='JsonList']/method[@name='getList' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IList<global::ElnoNix.Json.JsonValue> List {
			[Register ("getList", "()Ljava/util/List;", "GetGetListHandler")]
			get {
				const string __id = "getList.()Ljava/util/List;";
				
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the Java list returned by getList and takes ownership of its local
				// reference.
				return global::Android.Runtime.JavaList<global::ElnoNix.Json.JsonValue>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_contains_Lcom_elnonix_json_JsonValue_;
#pragma warning disable 0169
		static Delegate GetContains_Lcom_elnonix_json_JsonValue_Handler ()
		{
			if (cb_contains_Lcom_elnonix_json_JsonValue_ == null)
				cb_contains_Lcom_elnonix_json_JsonValue_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_Contains_Lcom_elnonix_json_JsonValue_);
			return cb_contains_Lcom_elnonix_json_JsonValue_;
		}

		static bool n_Contains_Lcom_elnonix_json_JsonValue_ (IntPtr jnienv, IntPtr native__this, IntPtr native_jsonValue)
		{
			var __this = GetObject<global::ElnoNix.Json.JsonList> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument handle belongs to the Java caller, so it is borrowed with DoNotTransfer
			// rather than adopted.
			var jsonValue = GetObject<global::ElnoNix.Json.JsonValue> (native_jsonValue, JniHandleOwnership.DoNotTransfer);
			return __this.Contains (jsonValue);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.json']/class[@name='JsonList']/method[@name='contains' and count(parameter)=1 and parameter[1][@type='com.elnonix.json.JsonValue']]"
		[Register ("contains", "(Lcom/elnonix/json/JsonValue;)Z", "GetContains_Lcom_elnonix_json_JsonValue_Handler")]
		public virtual unsafe bool Contains (global::ElnoNix.Json.JsonValue? jsonValue)
		{
			const string __id = "contains.(Lcom/elnonix/json/JsonValue;)Z";
			
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null value is sent as a null Java reference; otherwise the handle of the
				// value's Java peer is passed.
				__args [0] = new JniArgumentValue (jsonValue == null ? IntPtr.Zero : ((global::Java.Lang.Object) jsonValue).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Keeps the managed value reachable until the Java call returns, so its handle
				// stays valid during the call.
				GC.KeepAlive (jsonValue);
			}
		}

		static Delegate? cb_get_I;
#pragma warning disable 0169
		static Delegate GetGet_IHandler ()
		{
			if (cb_get_I == null)
				cb_get_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_Get_I);
			return cb_get_I;
		}

		static IntPtr n_Get_I (IntPtr jnienv, IntPtr native__this, int location)
		{
			var __this = GetObject<global::ElnoNix.Json.JsonList> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the managed result as a new local reference for Java; a null result is passed
			// through as a null reference.
			return JNIEnv.ToLocalJniHandle (__this.Get (location));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.json']/class[@name='JsonList']/method[@name='get' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("get", "(I)Lcom/elnonix/json/JsonValue;", "GetGet_IHandler")]
		public virtual unsafe global::ElnoNix.Json.JsonValue? Get (int location)
		{
			const string __id = "get.(I)Lcom/elnonix/json/JsonValue;";
			
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The index goes to Java unchanged; any range check and any error for a bad index
			// happen on the Java side.
			__args [0] = new JniArgumentValue (location);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// The return is nullable: a null Java result becomes null here instead of a wrapper.
			return GetObject<global::ElnoNix.Json.JsonValue> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_indexOf_Lcom_elnonix_json_JsonValue_;
#pragma warning disable 0169
		static Delegate GetIndexOf_Lcom_elnonix_json_JsonValue_Handler ()
		{
			if (cb_indexOf_Lcom_elnonix_json_JsonValue_ == null)
				cb_indexOf_Lcom_elnonix_json_JsonValue_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_IndexOf_Lcom_elnonix_json_JsonValue_);
			return cb_indexOf_Lcom_elnonix_json_JsonValue_;
		}

		static int n_IndexOf_Lcom_elnonix_json_JsonValue_ (IntPtr jnienv, IntPtr native__this, IntPtr native_jsonValue)
		{
			var __this = GetObject<global::ElnoNix.Json.JsonList> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var jsonValue = GetObject<global::ElnoNix.Json.JsonValue> (native_jsonValue, JniHandleOwnership.DoNotTransfer);
			// Forwards to the managed IndexOf, so a managed override supplies the int that Java
			// receives.
			return __this.IndexOf (jsonValue);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.json']/class[@name='JsonList']/method[@name='indexOf' and count(parameter)=1 and parameter[1][@type='com.elnonix.json.JsonValue']]"
		[Register ("indexOf", "(Lcom/elnonix/json/JsonValue;)I", "GetIndexOf_Lcom_elnonix_json_JsonValue_Handler")]
		public virtual unsafe int IndexOf (global::ElnoNix.Json.JsonValue? jsonValue)
		{
			const string __id = "indexOf.(Lcom/elnonix/json/JsonValue;)I";
			
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Same null handling as Contains: null becomes a null Java reference.
				__args [0] = new JniArgumentValue (jsonValue == null ? IntPtr.Zero : ((global::Java.Lang.Object) jsonValue).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				GC.KeepAlive (jsonValue);
			}
		}

		static Delegate? cb_iterator;
#pragma warning disable 0169
		static Delegate GetIteratorHandler ()
		{
			if (cb_iterator == null)
				cb_iterator = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Iterator);
			return cb_iterator;
		}

		static IntPtr n_Iterator (IntPtr jnienv, IntPtr native__this)
		{
			var __this = GetObject<global::ElnoNix.Json.JsonList> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Hands Java a new local reference to the iterator produced by the managed Iterator
			// method.
			return JNIEnv.ToLocalJniHandle (__this.Iterator ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.json']/class[@name='JsonList']/method[@name='iterator' and count(parameter)=0]"
		[Register ("iterator", "()Ljava/util/Iterator;", "GetIteratorHandler")]
		public virtual unsafe global::Java.Util.IIterator Iterator ()
		{
			const string __id = "iterator.()Ljava/util/Iterator;";
			
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Satisfies IIterable by returning a wrapper over the Java iterator; the wrapper owns
			// the returned local reference.
			return GetObject<global::Java.Util.IIterator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_lastIndexOf_Lcom_elnonix_json_JsonValue_;
#pragma warning disable 0169
		static Delegate GetLastIndexOf_Lcom_elnonix_json_JsonValue_Handler ()
		{
			if (cb_lastIndexOf_Lcom_elnonix_json_JsonValue_ == null)
				cb_lastIndexOf_Lcom_elnonix_json_JsonValue_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_LastIndexOf_Lcom_elnonix_json_JsonValue_);
			return cb_lastIndexOf_Lcom_elnonix_json_JsonValue_;
		}

		static int n_LastIndexOf_Lcom_elnonix_json_JsonValue_ (IntPtr jnienv, IntPtr native__this, IntPtr native_jsonValue)
		{
			var __this = GetObject<global::ElnoNix.Json.JsonList> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var jsonValue = GetObject<global::ElnoNix.Json.JsonValue> (native_jsonValue, JniHandleOwnership.DoNotTransfer);
			// Forwards a Java lastIndexOf call to the managed virtual method, so an override in a
			// subclass is what Java sees.
			return __this.LastIndexOf (jsonValue);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.json']/class[@name='JsonList']/method[@name='lastIndexOf' and count(parameter)=1 and parameter[1][@type='com.elnonix.json.JsonValue']]"
		[Register ("lastIndexOf", "(Lcom/elnonix/json/JsonValue;)I", "GetLastIndexOf_Lcom_elnonix_json_JsonValue_Handler")]
		public virtual unsafe int LastIndexOf (global::ElnoNix.Json.JsonValue? jsonValue)
		{
			const string __id = "lastIndexOf.(Lcom/elnonix/json/JsonValue;)I";
			
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null goes to Java as a null reference, matching Contains and IndexOf.
				__args [0] = new JniArgumentValue (jsonValue == null ? IntPtr.Zero : ((global::Java.Lang.Object) jsonValue).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				GC.KeepAlive (jsonValue);
			}
		}

		static Delegate? cb_size;
#pragma warning disable 0169
		static Delegate GetSizeHandler ()
		{
			if (cb_size == null)
				cb_size = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_Size);
			return cb_size;
		}

		static int n_Size (IntPtr jnienv, IntPtr native__this)
		{
			var __this = GetObject<global::ElnoNix.Json.JsonList> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards a Java size call to the managed virtual Size method.
			return __this.Size ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.json']/class[@name='JsonList']/method[@name='size' and count(parameter)=0]"
		[Register ("size", "()I", "GetSizeHandler")]
		public virtual unsafe int Size ()
		{
			const string __id = "size.()I";
			
			// The count comes straight from the Java object; nothing is cached on the managed
			// side, so each call crosses JNI.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			return __rm;
		}

		static Delegate? cb_toJsonValue;
#pragma warning disable 0169
		static Delegate GetToJsonValueHandler ()
		{
			if (cb_toJsonValue == null)
				cb_toJsonValue = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToJsonValue);
			return cb_toJsonValue;
		}

		static IntPtr n_ToJsonValue (IntPtr jnienv, IntPtr native__this)
		{
			var __this = GetObject<global::ElnoNix.Json.JsonList> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Hands Java a new local reference to the managed ToJsonValue result.
			return JNIEnv.ToLocalJniHandle (__this.ToJsonValue ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.json']/class[@name='JsonList']/method[@name='toJsonValue' and count(parameter)=0]"
		[Register ("toJsonValue", "()Lcom/elnonix/json/JsonValue;", "GetToJsonValueHandler")]
		public virtual unsafe global::ElnoNix.Json.JsonValue ToJsonValue ()
		{
			const string __id = "toJsonValue.()Lcom/elnonix/json/JsonValue;";
			
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// The null-forgiving operator marks the result as non-null, unlike Get, which keeps a
			// nullable return.
			return GetObject<global::ElnoNix.Json.JsonValue> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

	}
}
