/*
 * Exposes a Java subscription-list mutation to managed code. Each instance carries an action
 * string, a list ID, a Scope and a timestamp string; it can apply itself to a map from list IDs to
 * Scope collections or convert itself to a JsonValue. Static methods create mutations from a list
 * ID, scope and long timestamp, read them from JSON, or pass a whole list to Java's
 * collapseMutations. Static calls use _members.StaticMethods and instance calls use
 * _members.InstanceMethods. Each virtual member has an n_ callback and a cached cb_ delegate so
 * that Java can reach managed overrides.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Android.Runtime;
using Com.Elnonix.Contacts;
using Java.Interop;
using ElnoNix.Json;


namespace Com.Elnonix.Contacts {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.elnonix.contacts']/class[@name='ScopedSubscriptionListMutation']"
	[global::Android.Runtime.Register ("com/elnonix/contacts/ScopedSubscriptionListMutation", DoNotGenerateAcw=true)]
	public partial class ScopedSubscriptionListMutation : global::Java.Lang.Object, global::ElnoNix.Json.IJsonSerializable {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.elnonix.contacts']/class[@name='ScopedSubscriptionListMutation']/field[@name='ACTION_SUBSCRIBE']"
		[Register ("ACTION_SUBSCRIBE")]
		public const string ActionSubscribe = (string) "subscribe";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.elnonix.contacts']/class[@name='ScopedSubscriptionListMutation']/field[@name='ACTION_UNSUBSCRIBE']"
		[Register ("ACTION_UNSUBSCRIBE")]
		public const string ActionUnsubscribe = (string) "unsubscribe";

		/// <summary>
		/// JNI lookup cache for com/elnonix/contacts/ScopedSubscriptionListMutation. Every instance
		/// and static call in this class resolves its method ID through it by "name.signature".
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/contacts/ScopedSubscriptionListMutation", typeof (ScopedSubscriptionListMutation));

		/// <summary>
		/// One callback delegate per overridable Java method. Each is null until its Get*Handler is
		/// first called, and is reused after that.
		/// </summary>
		static Delegate cb_getAction;
		static Delegate cb_getListId;
		static Delegate cb_getScope;
		static Delegate cb_getTimestamp;
		static Delegate cb_apply_Ljava_util_Map_;
		static Delegate cb_toJsonValue;

		/// <summary>
		/// Raw JNI class handle, for other code in this assembly that needs the class reference.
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

		/// <summary>
		/// With ThresholdType, lets virtual calls on a managed subclass instance reach the Java
		/// implementation instead of looping back into a managed override.
		/// </summary>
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
		/// Wraps an existing Java object. New mutations come from NewSubscribeMutation,
		/// NewUnsubscribeMutation, FromJsonValue or FromJsonList.
		/// </summary>
		protected ScopedSubscriptionListMutation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate GetGetActionHandler ()
		{
			// Builds the getAction callback delegate once and hands it to the runtime when Java
			// needs a managed override of Action.
			if (cb_getAction == null)
				cb_getAction = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetAction));
			return cb_getAction;
		}

		static IntPtr n_GetAction (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because Java still owns native__this. The managed Action string goes
			// back as a fresh Java string, or as zero when it is null.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Elnonix.Contacts.ScopedSubscriptionListMutation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Action);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.contacts']/class[@name='ScopedSubscriptionListMutation']/method[@name='getAction' and count(parameter)=0]"
		public virtual unsafe string? Action {
			[Register ("getAction", "()Ljava/lang/String;", "GetGetActionHandler")]
			get {
				const string __id = "getAction.()Ljava/lang/String;";
				// GetString copies the Java string into a managed string and, with
				// TransferLocalRef, deletes the local reference. A Java null gives null.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetListIdHandler ()
		{
			if (cb_getListId == null)
				cb_getListId = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetListId));
			return cb_getListId;
		}

		static IntPtr n_GetListId (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Elnonix.Contacts.ScopedSubscriptionListMutation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same as n_GetAction but for ListId: a new Java string, or zero for null.
			return JNIEnv.NewString (__this.ListId);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.contacts']/class[@name='ScopedSubscriptionListMutation']/method[@name='getListId' and count(parameter)=0]"
		public virtual unsafe string? ListId {
			[Register ("getListId", "()Ljava/lang/String;", "GetGetListIdHandler")]
			get {
				const string __id = "getListId.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetScopeHandler ()
		{
			if (cb_getScope == null)
				cb_getScope = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetScope));
			return cb_getScope;
		}

		static IntPtr n_GetScope (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Elnonix.Contacts.ScopedSubscriptionListMutation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Scope is an object, not a string, so it goes back through ToLocalJniHandle instead
			// of NewString. A null scope becomes zero.
			return JNIEnv.ToLocalJniHandle (__this.Scope);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.contacts']/class[@name='ScopedSubscriptionListMutation']/method[@name='getScope' and count(parameter)=0]"
		public virtual unsafe global::Com.Elnonix.Contacts.Scope? Scope {
			[Register ("getScope", "()Lcom/elnonix/contacts/Scope;", "GetGetScopeHandler")]
			get {
				const string __id = "getScope.()Lcom/elnonix/contacts/Scope;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetObject returns the managed wrapper already registered for this Java Scope, or
				// makes a new one. In either case the local reference is released, and a Java null
				// gives null.
				return global::Java.Lang.Object.GetObject<global::Com.Elnonix.Contacts.Scope> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetTimestampHandler ()
		{
			if (cb_getTimestamp == null)
				cb_getTimestamp = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetTimestamp));
			return cb_getTimestamp;
		}

		static IntPtr n_GetTimestamp (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Elnonix.Contacts.ScopedSubscriptionListMutation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The timestamp is a string on this getter path, so it is returned with NewString like
			// Action and ListId.
			return JNIEnv.NewString (__this.Timestamp);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.contacts']/class[@name='ScopedSubscriptionListMutation']/method[@name='getTimestamp' and count(parameter)=0]"
		public virtual unsafe string? Timestamp {
			[Register ("getTimestamp", "()Ljava/lang/String;", "GetGetTimestampHandler")]
			get {
				const string __id = "getTimestamp.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetApply_Ljava_util_Map_Handler ()
		{
			if (cb_apply_Ljava_util_Map_ == null)
				cb_apply_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_Apply_Ljava_util_Map_));
			return cb_apply_Ljava_util_Map_;
		}

		static void n_Apply_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_subscriptionLists)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Elnonix.Contacts.ScopedSubscriptionListMutation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java map without taking ownership, because the reference still belongs to
			// the Java caller. The string keys and Scope collections match the Java Map<String,
			// Collection<Scope>> signature.
			var subscriptionLists = global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.ICollection<global::Com.Elnonix.Contacts.Scope>>.FromJniHandle (native_subscriptionLists, JniHandleOwnership.DoNotTransfer);
			__this.Apply (subscriptionLists);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.contacts']/class[@name='ScopedSubscriptionListMutation']/method[@name='apply' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;java.lang.String, java.util.Collection&lt;com.elnonix.contacts.Scope&gt;&gt;']]"
		[Register ("apply", "(Ljava/util/Map;)V", "GetApply_Ljava_util_Map_Handler")]
		public virtual unsafe void Apply (global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.ICollection<global::Com.Elnonix.Contacts.Scope>>? subscriptionLists)
		{
			// Converts the managed dictionary to a local Java map reference, and a null dictionary
			// reaches Java as null. The reference is deleted in finally even if apply throws.
			var native_subscriptionLists = global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.ICollection<global::Com.Elnonix.Contacts.Scope>>.ToLocalJniHandle (subscriptionLists);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_subscriptionLists);
				// Virtual call. For a managed subclass, the threshold members make this reach the
				// Java apply rather than the managed override.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("apply.(Ljava/util/Map;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_subscriptionLists);
				// Keeps the managed dictionary reachable until the Java call has returned.
				GC.KeepAlive (subscriptionLists);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.contacts']/class[@name='ScopedSubscriptionListMutation']/method[@name='collapseMutations' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.elnonix.contacts.ScopedSubscriptionListMutation&gt;']]"
		[Register ("collapseMutations", "(Ljava/util/List;)Ljava/util/List;", "")]
		public static unsafe global::System.Collections.Generic.IList<global::Com.Elnonix.Contacts.ScopedSubscriptionListMutation>? CollapseMutations (global::System.Collections.Generic.IList<global::Com.Elnonix.Contacts.ScopedSubscriptionListMutation>? mutations)
		{
			// A static call with no instance. The list goes to Java as a local reference that is
			// deleted in finally, whatever the outcome.
			var native_mutations = global::Android.Runtime.JavaList<global::Com.Elnonix.Contacts.ScopedSubscriptionListMutation>.ToLocalJniHandle (mutations);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_mutations);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("collapseMutations.(Ljava/util/List;)Ljava/util/List;", __args);
				// The wrapper takes over the returned local reference, and a null result from Java
				// gives null.
				return global::Android.Runtime.JavaList<global::Com.Elnonix.Contacts.ScopedSubscriptionListMutation>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_mutations);
				GC.KeepAlive (mutations);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.contacts']/class[@name='ScopedSubscriptionListMutation']/method[@name='fromJsonList' and count(parameter)=1 and parameter[1][@type='com.elnonix.json.JsonList']]"
		[Register ("fromJsonList", "(Lcom/elnonix/json/JsonList;)Ljava/util/List;", "")]
		public static unsafe global::System.Collections.Generic.IList<global::Com.Elnonix.Contacts.ScopedSubscriptionListMutation>? FromJsonList (global::ElnoNix.Json.JsonList? jsonList)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Only the raw handle of jsonList is passed, and null reaches Java as null.
				// KeepAlive in finally holds the managed wrapper until the call returns.
				__args [0] = new JniArgumentValue ((jsonList == null) ? IntPtr.Zero : ((global::Java.Lang.Object) jsonList).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("fromJsonList.(Lcom/elnonix/json/JsonList;)Ljava/util/List;", __args);
				// Wraps the Java list that is returned. The wrapper owns that local reference, and
				// a null result gives null.
				return global::Android.Runtime.JavaList<global::Com.Elnonix.Contacts.ScopedSubscriptionListMutation>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (jsonList);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.contacts']/class[@name='ScopedSubscriptionListMutation']/method[@name='fromJsonValue' and count(parameter)=1 and parameter[1][@type='com.elnonix.json.JsonValue']]"
		[Register ("fromJsonValue", "(Lcom/elnonix/json/JsonValue;)Lcom/elnonix/contacts/ScopedSubscriptionListMutation;", "")]
		public static unsafe global::Com.Elnonix.Contacts.ScopedSubscriptionListMutation? FromJsonValue (global::ElnoNix.Json.JsonValue? input)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Same pattern as FromJsonList, but for a single JsonValue.
				__args [0] = new JniArgumentValue ((input == null) ? IntPtr.Zero : ((global::Java.Lang.Object) input).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("fromJsonValue.(Lcom/elnonix/json/JsonValue;)Lcom/elnonix/contacts/ScopedSubscriptionListMutation;", __args);
				// Returns null when Java returns null; otherwise the wrapper takes over the local
				// reference.
				return global::Java.Lang.Object.GetObject<global::Com.Elnonix.Contacts.ScopedSubscriptionListMutation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (input);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.contacts']/class[@name='ScopedSubscriptionListMutation']/method[@name='newSubscribeMutation' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.elnonix.contacts.Scope'] and parameter[3][@type='long']]"
		[Register ("newSubscribeMutation", "(Ljava/lang/String;Lcom/elnonix/contacts/Scope;J)Lcom/elnonix/contacts/ScopedSubscriptionListMutation;", "")]
		public static unsafe global::Com.Elnonix.Contacts.ScopedSubscriptionListMutation? NewSubscribeMutation (string? listId, global::Com.Elnonix.Contacts.Scope? scope, long timestamp)
		{
			// NewString makes a Java string from listId, or zero for null. It is a local reference
			// owned by this method and is deleted in finally.
			var native_listId = JNIEnv.NewString (listId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_listId);
				__args [1] = new JniArgumentValue ((scope == null) ? IntPtr.Zero : ((global::Java.Lang.Object) scope).Handle);
				// The long is passed by value as a Java long (J in the signature), so it needs no
				// conversion and no release.
				__args [2] = new JniArgumentValue (timestamp);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("newSubscribeMutation.(Ljava/lang/String;Lcom/elnonix/contacts/Scope;J)Lcom/elnonix/contacts/ScopedSubscriptionListMutation;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Elnonix.Contacts.ScopedSubscriptionListMutation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_listId);
				// Only scope needs KeepAlive. listId was turned into its own Java string, which is
				// released on the line above.
				GC.KeepAlive (scope);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.contacts']/class[@name='ScopedSubscriptionListMutation']/method[@name='newUnsubscribeMutation' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.elnonix.contacts.Scope'] and parameter[3][@type='long']]"
		[Register ("newUnsubscribeMutation", "(Ljava/lang/String;Lcom/elnonix/contacts/Scope;J)Lcom/elnonix/contacts/ScopedSubscriptionListMutation;", "")]
		public static unsafe global::Com.Elnonix.Contacts.ScopedSubscriptionListMutation? NewUnsubscribeMutation (string? listId, global::Com.Elnonix.Contacts.Scope? scope, long timestamp)
		{
			// Same argument order and marshalling as NewSubscribeMutation; only the Java method
			// called is different.
			var native_listId = JNIEnv.NewString (listId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_listId);
				__args [1] = new JniArgumentValue ((scope == null) ? IntPtr.Zero : ((global::Java.Lang.Object) scope).Handle);
				__args [2] = new JniArgumentValue (timestamp);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("newUnsubscribeMutation.(Ljava/lang/String;Lcom/elnonix/contacts/Scope;J)Lcom/elnonix/contacts/ScopedSubscriptionListMutation;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Elnonix.Contacts.ScopedSubscriptionListMutation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_listId);
				GC.KeepAlive (scope);
			}
		}

		static Delegate GetToJsonValueHandler ()
		{
			// Builds the toJsonValue callback delegate once and reuses it.
			if (cb_toJsonValue == null)
				cb_toJsonValue = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_ToJsonValue));
			return cb_toJsonValue;
		}

		static IntPtr n_ToJsonValue (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Elnonix.Contacts.ScopedSubscriptionListMutation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Lets Java call a managed override of ToJsonValue. The returned JsonValue goes back
			// as a new local reference, or as zero for null.
			return JNIEnv.ToLocalJniHandle (__this.ToJsonValue ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.contacts']/class[@name='ScopedSubscriptionListMutation']/method[@name='toJsonValue' and count(parameter)=0]"
		[Register ("toJsonValue", "()Lcom/elnonix/json/JsonValue;", "GetToJsonValueHandler")]
		public virtual unsafe global::ElnoNix.Json.JsonValue? ToJsonValue ()
		{
			const string __id = "toJsonValue.()Lcom/elnonix/json/JsonValue;";
			// Fulfils IJsonSerializable by calling Java's toJsonValue. The wrapper takes over the
			// returned local reference, and a Java null gives null.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonValue> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

	}
}
