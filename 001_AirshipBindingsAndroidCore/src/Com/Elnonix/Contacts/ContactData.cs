/*
 * Wraps an existing Java contact-data object so managed code can read its associated channels,
 * attributes, subscription lists and tag groups, and can ask it for a JSON value. Each getter
 * calls the Java method through the shared _members table on every access. It then wraps the
 * returned local reference as a managed list, dictionary or JSON value and takes ownership of that
 * reference. Each n_ method runs the other way. When Java invokes the method on an object whose
 * managed type overrides it, the runtime finds the handler named in the Register attribute. That
 * handler looks up the managed peer and returns the property's value to Java as a new local
 * reference.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Elnonix.Contacts
{
	/// <java-name>
	/// com/elnonix/contacts/ContactData
	/// </java-name>
	[global::Android.Runtime.Register ("com/elnonix/contacts/ContactData", DoNotGenerateAcw=true)]
	public class ContactData : global::Java.Lang.Object, global::ElnoNix.Json.IJsonSerializable {
		/// <summary>
		/// Peer-member table for the Java class. It resolves and caches the method IDs looked up by
		/// the name-plus-signature keys in each getter, and the class handle and type properties
		/// below read from it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/elnonix/contacts/ContactData", typeof (ContactData));

		/// <summary>
		/// Raw JNI handle of the Java class, exposed to other code in the assembly.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType give the Java class and managed type this wrapper
		/// declares. The base object compares them with the instance's actual type when choosing
		/// between virtual and non-virtual calls.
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

		/// <summary>
		/// Adopts an existing Java reference; transfer says whether this wrapper takes that
		/// reference over or leaves it with the caller. No other constructor is declared, so
		/// managed code gets instances only by wrapping Java objects.
		/// </summary>
		protected ContactData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached callback delegate, built on the first request and reused afterwards.
		/// </summary>
		static Delegate? cb_getAssociatedChannels;
#pragma warning disable 0169
		/// <summary>
		/// Found by name through the connector string in the Register attribute on
		/// AssociatedChannels rather than called from C#. It wraps n_GetAssociatedChannels with the
		/// runtime's exception handling before Java receives it.
		/// </summary>
		static Delegate GetGetAssociatedChannelsHandler ()
		{
			if (cb_getAssociatedChannels == null)
				cb_getAssociatedChannels = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAssociatedChannels);
			return cb_getAssociatedChannels;
		}

		/// <summary>
		/// Looks up the managed peer of native__this without taking Java's reference, then reads
		/// AssociatedChannels, which may run a managed override. The list is converted into a new
		/// local reference that Java gets as the return value.
		/// </summary>
		static IntPtr n_GetAssociatedChannels (IntPtr jnienv, IntPtr native__this)
		{
			return global::Android.Runtime.JavaList<global::Com.Elnonix.Contacts.AssociatedChannel>.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Elnonix.Contacts.ContactData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.AssociatedChannels);
		}
#pragma warning restore 0169

		/// <java-name>
		/// getAssociatedChannels
		/// </java-name>
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Elnonix.Contacts.AssociatedChannel> AssociatedChannels {
			[global::Android.Runtime.Register ("getAssociatedChannels", "()Ljava/util/List;", "GetGetAssociatedChannelsHandler")]
			get {
				// Lookup key: Java method name, a dot, then the JNI signature returning
				// java.util.List. It must match the Java class exactly or the lookup fails at run
				// time.
				const string __id = "getAssociatedChannels.()Ljava/util/List;";

				// Goes through JNI on every access. If a managed subclass overrides this property,
				// this base getter still reaches the Java implementation instead of looping back
				// into the override.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef hands the returned local reference to the wrapper, so no
				// separate DeleteLocalRef is needed here.
				return global::Android.Runtime.JavaList<global::Com.Elnonix.Contacts.AssociatedChannel>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getAttributes;
#pragma warning disable 0169
		static Delegate GetGetAttributesHandler ()
		{
			if (cb_getAttributes == null)
				cb_getAttributes = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAttributes);
			return cb_getAttributes;
		}

		/// <summary>
		/// Same round trip as n_GetAssociatedChannels, but the value is a map from strings to JSON
		/// values and is converted as a Java map.
		/// </summary>
		static IntPtr n_GetAttributes (IntPtr jnienv, IntPtr native__this)
		{
			return global::Android.Runtime.JavaDictionary<string, global::ElnoNix.Json.JsonValue>.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Elnonix.Contacts.ContactData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Attributes);
		}
#pragma warning restore 0169

		/// <java-name>
		/// getAttributes
		/// </java-name>
		public virtual unsafe global::System.Collections.Generic.IDictionary<string, global::ElnoNix.Json.JsonValue> Attributes {
			[global::Android.Runtime.Register ("getAttributes", "()Ljava/util/Map;", "GetGetAttributesHandler")]
			get {
				// Same key format; this signature returns java.util.Map.
				const string __id = "getAttributes.()Ljava/util/Map;";

				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaDictionary<string, global::ElnoNix.Json.JsonValue>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getSubscriptionLists;
#pragma warning disable 0169
		static Delegate GetGetSubscriptionListsHandler ()
		{
			if (cb_getSubscriptionLists == null)
				cb_getSubscriptionLists = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSubscriptionLists);
			return cb_getSubscriptionLists;
		}

		/// <summary>
		/// Same round trip; each map value here is a collection of Scope values.
		/// </summary>
		static IntPtr n_GetSubscriptionLists (IntPtr jnienv, IntPtr native__this)
		{
			return global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.ICollection<global::Com.Elnonix.Contacts.Scope>>.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Elnonix.Contacts.ContactData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.SubscriptionLists);
		}
#pragma warning restore 0169

		/// <java-name>
		/// getSubscriptionLists
		/// </java-name>
		public virtual unsafe global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.ICollection<global::Com.Elnonix.Contacts.Scope>> SubscriptionLists {
			[global::Android.Runtime.Register ("getSubscriptionLists", "()Ljava/util/Map;", "GetGetSubscriptionListsHandler")]
			get {
				const string __id = "getSubscriptionLists.()Ljava/util/Map;";

				// Same call and ownership handling as AssociatedChannels, wrapped as a dictionary
				// whose values are Scope collections.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.ICollection<global::Com.Elnonix.Contacts.Scope>>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getTagGroups;
#pragma warning disable 0169
		static Delegate GetGetTagGroupsHandler ()
		{
			if (cb_getTagGroups == null)
				cb_getTagGroups = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTagGroups);
			return cb_getTagGroups;
		}

		/// <summary>
		/// Same round trip; keys are strings and each value is a collection of strings.
		/// </summary>
		static IntPtr n_GetTagGroups (IntPtr jnienv, IntPtr native__this)
		{
			return global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.ICollection<string>>.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Elnonix.Contacts.ContactData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.TagGroups);
		}
#pragma warning restore 0169

		/// <java-name>
		/// getTagGroups
		/// </java-name>
		public virtual unsafe global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.ICollection<string>> TagGroups {
			[global::Android.Runtime.Register ("getTagGroups", "()Ljava/util/Map;", "GetGetTagGroupsHandler")]
			get {
				const string __id = "getTagGroups.()Ljava/util/Map;";

				// Same call and ownership handling as the other getters, wrapped as a dictionary
				// of string collections.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.ICollection<string>>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_toJsonValue;
#pragma warning disable 0169
		static Delegate GetToJsonValueHandler ()
		{
			if (cb_toJsonValue == null)
				cb_toJsonValue = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToJsonValue);
			return cb_toJsonValue;
		}

		/// <summary>
		/// The managed override's JSON value goes back to Java through the general
		/// JNIEnv.ToLocalJniHandle instead of the list or map helpers used above.
		/// </summary>
		static IntPtr n_ToJsonValue (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Elnonix.Contacts.ContactData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ToJsonValue ());
		}
#pragma warning restore 0169

		/// <java-name>
		/// toJsonValue
		/// </java-name>
		[global::Android.Runtime.Register ("toJsonValue", "()Lcom/elnonix/json/JsonValue;", "GetToJsonValueHandler")]
		public virtual unsafe global::ElnoNix.Json.JsonValue? ToJsonValue ()
		{
			const string __id = "toJsonValue.()Lcom/elnonix/json/JsonValue;";

			// Same dispatch as the getters: a managed override of this method does not cause
			// re-entry here.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// The result is looked up as a JSON value peer; GetObject takes ownership of the
			// returned local reference.
			return global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonValue> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

	}
}
