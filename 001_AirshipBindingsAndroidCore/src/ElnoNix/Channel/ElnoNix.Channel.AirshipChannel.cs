/*
 * Exposes a Java channel object to C# through JNI. Each managed property or method packs its
 * arguments into JNI values, calls the Java method named by a "name.signature" key through the
 * shared _members table, and wraps the returned reference in a managed peer. The reverse path runs
 * through static n_ callbacks. When Java calls a method that a managed subclass overrides, the
 * runtime reaches them through the handler names in each Register attribute; they recover the
 * managed peer and call the virtual member. Java listener callbacks also appear as C# events, each
 * backed by one implementor held in a weak reference. A nested invoker wraps Java objects that
 * implement the payload extender interface.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix.Channel {
	/// <java-name>
	/// com/elnonix/channel/AirshipChannel
	/// </java-name>
	[global::Android.Runtime.Register("com/elnonix/channel/AirshipChannel", DoNotGenerateAcw=true)]
	public class AirshipChannel : global::ElnoNix.AirshipComponent {
		/// <java-name>
		/// ACTION_CHANNEL_CREATED
		/// </java-name>
		[Register ("ACTION_CHANNEL_CREATED")]
		public const string ActionChannelCreated = (string) "com.elnonix.CHANNEL_CREATED";
		/// <summary>
		/// Caches the marshaling delegate for getChannelId. It stays null until the runtime first
		/// asks for the handler, and is then reused for the life of the process. The same
		/// field-plus-getter pair repeats for every overridable member below, one pair per Java
		/// method.
		/// </summary>
		static Delegate? cb_getChannelId;
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// The runtime finds this method by the name given as the third argument of the Register
		/// attribute on ChannelId's getter, so renaming it breaks Java-to-managed dispatch for
		/// overriding subclasses. There is no lock: concurrent first calls may each create a
		/// delegate, and whichever is stored last is returned afterwards.
		/// </summary>
		static Delegate GetGetChannelIdHandler ()
		{
			if (cb_getChannelId == null)
				cb_getChannelId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetChannelId);
			return cb_getChannelId;
		}

		/// <summary>
		/// Entry point when Java calls getChannelId on an object whose managed type overrides
		/// ChannelId. jnienv is the calling thread's JNI environment and native__this is the Java
		/// receiver.
		/// </summary>
		static IntPtr n_GetChannelId (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the receiver reference belongs to the Java caller for
			// the duration of the call, so the wrapper must not delete it. The trailing ! only
			// silences the nullable warning and adds no runtime check.
			global::ElnoNix.Channel.AirshipChannel __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Channel.AirshipChannel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reads the property virtually, so a managed override supplies the value. The result
			// is handed to Java as a new local reference that Java then owns, and a null result
			// becomes a null reference.
			return JNIEnv.ToLocalJniHandle (__this.ChannelId);
		}
#pragma warning restore 0169

		/// <summary>
		/// The getter is typed non-nullable and relies on Java returning a non-null reference. The
		/// ! on the wrap below only suppresses the compiler warning and does not enforce this.
		/// </summary>
		public virtual unsafe global::ElnoNix.PendingResult ChannelId {
			// Ties this getter to Java's getChannelId with descriptor
			// ()Lcom/elnonix/PendingResult;, which means no arguments and a PendingResult result.
			// It also names the handler that Java-to-managed calls use.
			[global::Android.Runtime.Register ("getChannelId", "()Lcom/elnonix/PendingResult;", "GetGetChannelIdHandler")]
			get {
				// The key must be the Java method name, a dot, then the exact JNI descriptor.
				// _members resolves and caches the method ID by this string, so a mismatch fails
				// when the member is first invoked.
				const string __id = "getChannelId.()Lcom/elnonix/PendingResult;";
				// A null argument pointer is passed because the Java method takes no parameters.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// With TransferLocalRef the wrapper takes over, and later releases, the local
				// reference the call returned, so no explicit DeleteLocalRef is needed here.
				return global::Java.Lang.Object.GetObject<global::ElnoNix.PendingResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Cached delegate for the getter side of ChannelTagRegistrationEnabled. The setter has its
		/// own field further down because Java sees the getter and setter as two separate methods.
		/// </summary>
		static Delegate? cb_getChannelTagRegistrationEnabled;
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PP_Z names the delegate shape: two pointer parameters (environment and
		/// receiver) and a Java boolean result.
		/// </summary>
		static Delegate GetGetChannelTagRegistrationEnabledHandler ()
		{
			if (cb_getChannelTagRegistrationEnabled == null)
				cb_getChannelTagRegistrationEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetChannelTagRegistrationEnabled);
			return cb_getChannelTagRegistrationEnabled;
		}

		/// <summary>
		/// Returns a C# bool, which the marshaling delegate converts to a JNI jboolean for the Java
		/// caller.
		/// </summary>
		static bool n_GetChannelTagRegistrationEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Channel.AirshipChannel? __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Channel.AirshipChannel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ChannelTagRegistrationEnabled;
		}
#pragma warning restore 0169

		/// <summary>
		/// Setter delegate field. The _Z suffix mirrors the single boolean parameter in the Java
		/// descriptor (Z)V.
		/// </summary>
		static Delegate? cb_setChannelTagRegistrationEnabled_Z;
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PPZ_V describes environment, receiver, one boolean argument and a void
		/// return.
		/// </summary>
		static Delegate GetSetChannelTagRegistrationEnabled_ZHandler ()
		{
			if (cb_setChannelTagRegistrationEnabled_Z == null)
				cb_setChannelTagRegistrationEnabled_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetChannelTagRegistrationEnabled_Z);
			return cb_setChannelTagRegistrationEnabled_Z;
		}

		/// <summary>
		/// Runs when Java sets the flag on an object with a managed override. Assigning the
		/// property dispatches to that override with the value Java passed.
		/// </summary>
		static void n_SetChannelTagRegistrationEnabled_Z (IntPtr jnienv, IntPtr native__this, bool enabled)
		{
			global::ElnoNix.Channel.AirshipChannel? __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Channel.AirshipChannel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ChannelTagRegistrationEnabled = enabled;
		}
#pragma warning restore 0169

		/// <summary>
		/// Each accessor carries its own Register attribute because Java exposes a getter and a
		/// setter as two methods, and a subclass may override either one alone.
		/// </summary>
		public virtual unsafe bool ChannelTagRegistrationEnabled {
			[global::Android.Runtime.Register ("getChannelTagRegistrationEnabled", "()Z", "GetGetChannelTagRegistrationEnabledHandler")]
			get  {
				const string __id = "getChannelTagRegistrationEnabled.()Z";
				// The primitive result comes back directly, so there is no handle or ownership
				// handling, unlike the object-returning getters.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
			[global::Android.Runtime.Register ("setChannelTagRegistrationEnabled", "(Z)V", "GetSetChannelTagRegistrationEnabled_ZHandler")]
			set  {
				const string __id = "setChannelTagRegistrationEnabled.(Z)V";
				// Stack-allocated one-slot argument array that lives only for this call. This
				// stackalloc is why the property is marked unsafe.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// value is the implicit setter parameter, packed as a Java boolean to match the Z
				// in the descriptor.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Delegate cache for getId, which returns a Java String rather than a wrapped peer object.
		/// </summary>
		static Delegate? cb_getId;
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetGetIdHandler ()
		{
			if (cb_getId == null)
				cb_getId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetId);
			return cb_getId;
		}

		/// <summary>
		/// Hands the override's string back to Java.
		/// </summary>
		static IntPtr n_GetId (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Channel.AirshipChannel? __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Channel.AirshipChannel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// NewString builds a fresh Java String from the managed value and returns it as a
			// local reference owned by the Java caller.
			return JNIEnv.NewString (__this.Id);
		}
#pragma warning restore 0169

		/// <summary>
		/// Declared nullable because the Java method may return a null reference, which GetString
		/// turns into a null C# string.
		/// </summary>
		public virtual unsafe string? Id {
			[global::Android.Runtime.Register ("getId", "()Ljava/lang/String;", "GetGetIdHandler")]
			get  {
				const string __id = "getId.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetString converts the Java string into a managed string. With TransferLocalRef
				// it releases the local reference afterwards, so nothing needs to be freed here.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the pending attribute updates getter.
		/// </summary>
		static Delegate? cb_getPendingAttributeUpdates;
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetGetPendingAttributeUpdatesHandler ()
		{
			if (cb_getPendingAttributeUpdates == null)
				cb_getPendingAttributeUpdates = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPendingAttributeUpdates);
			return cb_getPendingAttributeUpdates;
		}

		/// <summary>
		/// Converts the list returned by the managed override into a Java List reference for the
		/// caller.
		/// </summary>
		static IntPtr n_GetPendingAttributeUpdates (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Channel.AirshipChannel? __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Channel.AirshipChannel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// JavaList<AttributeMutation>.ToLocalJniHandle produces a Java list local reference
			// from whatever IList the override returned. Java owns that reference afterwards.
			return global::Android.Runtime.JavaList<global::ElnoNix.Channel.AttributeMutation>.ToLocalJniHandle (__this.PendingAttributeUpdates);
		}
#pragma warning restore 0169

		/// <summary>
		/// The three pending-update getters follow the same list path and differ only in element
		/// type and Java method name. None of them has a setter.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::ElnoNix.Channel.AttributeMutation>? PendingAttributeUpdates {
			[global::Android.Runtime.Register ("getPendingAttributeUpdates", "()Ljava/util/List;", "GetGetPendingAttributeUpdatesHandler")]
			get  {
				const string __id = "getPendingAttributeUpdates.()Ljava/util/List;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// FromJniHandle exposes the returned java.util.List as an IList whose elements
				// come back as AttributeMutation peers. TransferLocalRef hands the call's local
				// reference to that wrapper.
				return global::Android.Runtime.JavaList<global::ElnoNix.Channel.AttributeMutation>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for getPendingSubscriptionListUpdates.
		/// </summary>
		static Delegate? cb_getPendingSubscriptionListUpdates;
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetGetPendingSubscriptionListUpdatesHandler ()
		{
			if (cb_getPendingSubscriptionListUpdates == null)
				cb_getPendingSubscriptionListUpdates = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPendingSubscriptionListUpdates);
			return cb_getPendingSubscriptionListUpdates;
		}

		static IntPtr n_GetPendingSubscriptionListUpdates (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Channel.AirshipChannel? __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Channel.AirshipChannel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The generic argument SubscriptionListMutation decides which peer type the list
			// elements are treated as when the Java list is built.
			return global::Android.Runtime.JavaList<global::ElnoNix.Channel.SubscriptionListMutation>.ToLocalJniHandle (__this.PendingSubscriptionListUpdates);
		}
#pragma warning restore 0169

		/// <summary>
		/// Uses the same descriptor ()Ljava/util/List; as the other list getters. JNI descriptors
		/// carry no generic element type, so the element type exists only on the C# side.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::ElnoNix.Channel.SubscriptionListMutation>? PendingSubscriptionListUpdates {
			[global::Android.Runtime.Register ("getPendingSubscriptionListUpdates", "()Ljava/util/List;", "GetGetPendingSubscriptionListUpdatesHandler")]
			get  {
				const string __id = "getPendingSubscriptionListUpdates.()Ljava/util/List;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaList<global::ElnoNix.Channel.SubscriptionListMutation>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for getPendingTagUpdates.
		/// </summary>
		static Delegate? cb_getPendingTagUpdates;
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetGetPendingTagUpdatesHandler ()
		{
			if (cb_getPendingTagUpdates == null)
				cb_getPendingTagUpdates = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPendingTagUpdates);
			return cb_getPendingTagUpdates;
		}

		static IntPtr n_GetPendingTagUpdates (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Channel.AirshipChannel? __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Channel.AirshipChannel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JavaList<global::ElnoNix.Channel.TagGroupsMutation>.ToLocalJniHandle (__this.PendingTagUpdates);
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns TagGroupsMutation items. Like the other pending lists, only a getter is
		/// registered.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::ElnoNix.Channel.TagGroupsMutation>? PendingTagUpdates {
			[global::Android.Runtime.Register ("getPendingTagUpdates", "()Ljava/util/List;", "GetGetPendingTagUpdatesHandler")]
			get  {
				const string __id = "getPendingTagUpdates.()Ljava/util/List;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaList<global::ElnoNix.Channel.TagGroupsMutation>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Getter delegate for the tag set, paired with the setter delegate below.
		/// </summary>
		static Delegate? cb_getTags;
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetGetTagsHandler ()
		{
			if (cb_getTags == null)
				cb_getTags = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTags);
			return cb_getTags;
		}

		/// <summary>
		/// Runs when Java asks for the tags of an object whose managed class overrides Tags.
		/// </summary>
		static IntPtr n_GetTags (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Channel.AirshipChannel? __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Channel.AirshipChannel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// JavaSet<string>.ToLocalJniHandle turns the override's ICollection<string> into a
			// java.util.Set local reference for the caller.
			return global::Android.Runtime.JavaSet<string>.ToLocalJniHandle (__this.Tags);
		}
#pragma warning restore 0169

		/// <summary>
		/// The suffix _Ljava_util_Set_ encodes the parameter type from the Java descriptor in the
		/// field and handler names.
		/// </summary>
		static Delegate? cb_setTags_Ljava_util_Set_;
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetSetTags_Ljava_util_Set_Handler ()
		{
			if (cb_setTags_Ljava_util_Set_ == null)
				cb_setTags_Ljava_util_Set_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTags_Ljava_util_Set_);
			return cb_setTags_Ljava_util_Set_;
		}

		/// <summary>
		/// native_tags is the Java Set passed by the caller.
		/// </summary>
		static void n_SetTags_Ljava_util_Set_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tags)
		{
			global::ElnoNix.Channel.AirshipChannel? __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Channel.AirshipChannel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the incoming Java set without taking ownership, because the reference stays
			// with the caller. The override then receives it as an ICollection<string>.
			global::System.Collections.Generic.ICollection<string>? tags = global::Android.Runtime.JavaSet<string>.FromJniHandle (native_tags, JniHandleOwnership.DoNotTransfer);
			__this.Tags = tags;
		}
#pragma warning restore 0169

		/// <summary>
		/// Tags exposes the Java Set as ICollection&lt;string&gt;. The Register attributes on the
		/// two accessors map them to getTags and setTags.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.ICollection<string>? Tags {
			[global::Android.Runtime.Register ("getTags", "()Ljava/util/Set;", "GetGetTagsHandler")]
			get  {
				const string __id = "getTags.()Ljava/util/Set;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The returned set is wrapped with TransferLocalRef, so the wrapper owns the
				// reference and releases it later.
				return global::Android.Runtime.JavaSet<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setTags", "(Ljava/util/Set;)V", "GetSetTags_Ljava_util_Set_Handler")]
			set  {
				const string __id = "setTags.(Ljava/util/Set;)V";
				// Builds a Java set from the managed collection before the call. This code owns
				// that local reference and must release it, hence the finally block.
				var native_value = global::Android.Runtime.JavaSet<string>.ToLocalJniHandle (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Deletes the temporary local reference even if the Java call throws. JNI
					// local reference slots per frame are limited, so leaking one per call can
					// exhaust them when the setter runs in a loop.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
					// Keeps the managed collection reachable until the Java call has finished with
					// the set built from it.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Delegate cache for addAttributeListener.
		/// </summary>
		static Delegate? cb_addAttributeListener_Lcom_elnonix_channel_AttributeListener_;
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetAddAttributeListener_Lcom_elnonix_channel_AttributeListener_Handler ()
		{
			if (cb_addAttributeListener_Lcom_elnonix_channel_AttributeListener_ == null)
				cb_addAttributeListener_Lcom_elnonix_channel_AttributeListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddAttributeListener_Lcom_elnonix_channel_AttributeListener_);
			return cb_addAttributeListener_Lcom_elnonix_channel_AttributeListener_;
		}

		/// <summary>
		/// Lets Java register an attribute listener through a managed override of
		/// AddAttributeListener.
		/// </summary>
		static void n_AddAttributeListener_Lcom_elnonix_channel_AttributeListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::ElnoNix.Channel.AirshipChannel __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Channel.AirshipChannel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Resolves the listener reference to an IAttributeListener peer without taking
			// ownership of the caller's reference.
			global::ElnoNix.Channel.IAttributeListener? listener = global::Java.Lang.Object.GetObject<global::ElnoNix.Channel.IAttributeListener> (native_listener, JniHandleOwnership.DoNotTransfer)!;
			__this.AddAttributeListener (listener);
		}
#pragma warning restore 0169

		/// <summary>
		/// Registers a listener with Java's addAttributeListener. The Attribute event near the end
		/// of the class calls this method through EventHelper.
		/// </summary>
		[global::Android.Runtime.Register ("addAttributeListener", "(Lcom/elnonix/channel/AttributeListener;)V", "GetAddAttributeListener_Lcom_elnonix_channel_AttributeListener_Handler")]
		public virtual unsafe void AddAttributeListener (global::ElnoNix.Channel.IAttributeListener? listener)
		{
			const string __id = "addAttributeListener.(Lcom/elnonix/channel/AttributeListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null listener is passed on as a null Java reference, not rejected here. The
				// cast to Java.Lang.Object means any implementation that does not derive from it
				// throws InvalidCastException.
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the listener's managed peer from being collected before Java has received
				// its handle.
				global::System.GC.KeepAlive (listener);
			}
		}

		/// <summary>
		/// Delegate cache for addChannelListener. The ChannelCreated and ChannelUpdated events both
		/// reach Java through AddChannelListener.
		/// </summary>
		static Delegate? cb_addChannelListener_Lcom_elnonix_channel_AirshipChannelListener_;
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetAddChannelListener_Lcom_elnonix_channel_AirshipChannelListener_Handler ()
		{
			if (cb_addChannelListener_Lcom_elnonix_channel_AirshipChannelListener_ == null)
				cb_addChannelListener_Lcom_elnonix_channel_AirshipChannelListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddChannelListener_Lcom_elnonix_channel_AirshipChannelListener_);
			return cb_addChannelListener_Lcom_elnonix_channel_AirshipChannelListener_;
		}

		/// <summary>
		/// Runs when Java registers a channel listener on an object whose managed class overrides
		/// AddChannelListener.
		/// </summary>
		static void n_AddChannelListener_Lcom_elnonix_channel_AirshipChannelListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::ElnoNix.Channel.AirshipChannel __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Channel.AirshipChannel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::ElnoNix.Channel.IAirshipChannelListener? listener = global::Java.Lang.Object.GetObject<global::ElnoNix.Channel.IAirshipChannelListener> (native_listener, JniHandleOwnership.DoNotTransfer)!;
			__this.AddChannelListener (listener);
		}
#pragma warning restore 0169

		/// <summary>
		/// Registers a channel listener. The implementor shared by ChannelCreated and
		/// ChannelUpdated is passed here once, when either event gets its first handler while no
		/// implementor is held.
		/// </summary>
		[global::Android.Runtime.Register ("addChannelListener", "(Lcom/elnonix/channel/AirshipChannelListener;)V", "GetAddChannelListener_Lcom_elnonix_channel_AirshipChannelListener_Handler")]
		public virtual unsafe void AddChannelListener (global::ElnoNix.Channel.IAirshipChannelListener? listener)
		{
			const string __id = "addChannelListener.(Lcom/elnonix/channel/AirshipChannelListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Because of the Java.Lang.Object cast, a listener must derive from it; any other
				// IAirshipChannelListener implementation throws InvalidCastException here.
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (listener);
			}
		}

		/// <summary>
		/// Delegate cache for addChannelRegistrationPayloadExtender, whose parameter type is the
		/// interface nested in this class.
		/// </summary>
		static Delegate? cb_addChannelRegistrationPayloadExtender_Lcom_elnonix_channel_AirshipChannel_ChannelRegistrationPayloadExtender_;
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetAddChannelRegistrationPayloadExtender_Lcom_elnonix_channel_AirshipChannel_ChannelRegistrationPayloadExtender_Handler ()
		{
			if (cb_addChannelRegistrationPayloadExtender_Lcom_elnonix_channel_AirshipChannel_ChannelRegistrationPayloadExtender_ == null)
				cb_addChannelRegistrationPayloadExtender_Lcom_elnonix_channel_AirshipChannel_ChannelRegistrationPayloadExtender_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddChannelRegistrationPayloadExtender_Lcom_elnonix_channel_AirshipChannel_ChannelRegistrationPayloadExtender_);
			return cb_addChannelRegistrationPayloadExtender_Lcom_elnonix_channel_AirshipChannel_ChannelRegistrationPayloadExtender_;
		}

		/// <summary>
		/// Receives an extender from Java. When that Java object has no managed peer yet, the
		/// nested invoker named in the interface's Register attribute wraps it.
		/// </summary>
		static void n_AddChannelRegistrationPayloadExtender_Lcom_elnonix_channel_AirshipChannel_ChannelRegistrationPayloadExtender_ (IntPtr jnienv, IntPtr native__this, IntPtr native_extender)
		{
			global::ElnoNix.Channel.AirshipChannel __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Channel.AirshipChannel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::ElnoNix.Channel.AirshipChannel.IChannelRegistrationPayloadExtender? extender = global::Java.Lang.Object.GetObject<global::ElnoNix.Channel.AirshipChannel.IChannelRegistrationPayloadExtender> (native_extender, JniHandleOwnership.DoNotTransfer)!;
			__this.AddChannelRegistrationPayloadExtender (extender);
		}
#pragma warning restore 0169

		/// <summary>
		/// The descriptor names AirshipChannel$ChannelRegistrationPayloadExtender, the JNI form of
		/// a nested Java type. C# names the same type
		/// AirshipChannel.IChannelRegistrationPayloadExtender.
		/// </summary>
		[global::Android.Runtime.Register ("addChannelRegistrationPayloadExtender", "(Lcom/elnonix/channel/AirshipChannel$ChannelRegistrationPayloadExtender;)V", "GetAddChannelRegistrationPayloadExtender_Lcom_elnonix_channel_AirshipChannel_ChannelRegistrationPayloadExtender_Handler")]
		public virtual unsafe void AddChannelRegistrationPayloadExtender (global::ElnoNix.Channel.AirshipChannel.IChannelRegistrationPayloadExtender? extender)
		{
			const string __id = "addChannelRegistrationPayloadExtender.(Lcom/elnonix/channel/AirshipChannel$ChannelRegistrationPayloadExtender;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Uses the same null-to-zero handling as the listener methods. A managed extender
				// must derive from Java.Lang.Object for its handle to be read.
				__args [0] = new JniArgumentValue ((extender == null) ? IntPtr.Zero : ((global::Java.Lang.Object) extender).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (extender);
			}
		}

		/// <summary>
		/// Delegate cache for addSubscriptionListListener. Its parameter is the class
		/// SubscriptionListListener, not an I-prefixed interface.
		/// </summary>
		static Delegate? cb_addSubscriptionListListener_Lcom_elnonix_channel_SubscriptionListListener_;
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetAddSubscriptionListListener_Lcom_elnonix_channel_SubscriptionListListener_Handler ()
		{
			if (cb_addSubscriptionListListener_Lcom_elnonix_channel_SubscriptionListListener_ == null)
				cb_addSubscriptionListListener_Lcom_elnonix_channel_SubscriptionListListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddSubscriptionListListener_Lcom_elnonix_channel_SubscriptionListListener_);
			return cb_addSubscriptionListListener_Lcom_elnonix_channel_SubscriptionListListener_;
		}

		static void n_AddSubscriptionListListener_Lcom_elnonix_channel_SubscriptionListListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::ElnoNix.Channel.AirshipChannel __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Channel.AirshipChannel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Resolved as the SubscriptionListListener type, so overrides receive that class
			// rather than an interface.
			global::ElnoNix.Channel.SubscriptionListListener? listener = global::Java.Lang.Object.GetObject<global::ElnoNix.Channel.SubscriptionListListener> (native_listener, JniHandleOwnership.DoNotTransfer)!;
			__this.AddSubscriptionListListener (listener);
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>Add a `Listener`.</para>
		/// </summary>
		/// <java-name>
		/// addSubscriptionListListener
		/// </java-name>
		[global::Android.Runtime.Register ("addSubscriptionListListener", "(Lcom/elnonix/channel/SubscriptionListListener;)V", "GetAddSubscriptionListListener_Lcom_elnonix_channel_SubscriptionListListener_Handler")]
		public virtual unsafe void AddSubscriptionListListener (global::ElnoNix.Channel.SubscriptionListListener? listener)
		{
			// No C# event wraps this method, unlike the attribute, channel and tag group
			// listeners. Callers pass a SubscriptionListListener directly and later remove it with
			// RemoveSubscriptionListListener.
			const string __id = "addSubscriptionListListener.(Lcom/elnonix/channel/SubscriptionListListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (listener);
			}
		}

		/// <summary>
		/// Delegate cache for addTagGroupListener.
		/// </summary>
		static Delegate? cb_addTagGroupListener_Lcom_elnonix_channel_TagGroupListener_;
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetAddTagGroupListener_Lcom_elnonix_channel_TagGroupListener_Handler ()
		{
			if (cb_addTagGroupListener_Lcom_elnonix_channel_TagGroupListener_ == null)
				cb_addTagGroupListener_Lcom_elnonix_channel_TagGroupListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddTagGroupListener_Lcom_elnonix_channel_TagGroupListener_);
			return cb_addTagGroupListener_Lcom_elnonix_channel_TagGroupListener_;
		}

		static void n_AddTagGroupListener_Lcom_elnonix_channel_TagGroupListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::ElnoNix.Channel.AirshipChannel __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Channel.AirshipChannel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::ElnoNix.Channel.ITagGroupListener? listener = global::Java.Lang.Object.GetObject<global::ElnoNix.Channel.ITagGroupListener> (native_listener, JniHandleOwnership.DoNotTransfer)!;
			__this.AddTagGroupListener (listener);
		}
#pragma warning restore 0169

		/// <summary>
		/// Registers a tag group listener. The TagGroup event near the end of the class feeds its
		/// single implementor through here.
		/// </summary>
		[global::Android.Runtime.Register ("addTagGroupListener", "(Lcom/elnonix/channel/TagGroupListener;)V", "GetAddTagGroupListener_Lcom_elnonix_channel_TagGroupListener_Handler")]
		public virtual unsafe void AddTagGroupListener (global::ElnoNix.Channel.ITagGroupListener? listener)
		{
			const string __id = "addTagGroupListener.(Lcom/elnonix/channel/TagGroupListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (listener);
			}
		}

		/// <summary>
		/// Delegate cache for editAttributes.
		/// </summary>
		static Delegate? cb_editAttributes;
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetEditAttributesHandler ()
		{
			if (cb_editAttributes == null)
				cb_editAttributes = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_EditAttributes);
			return cb_editAttributes;
		}

		/// <summary>
		/// Java callers of editAttributes on a managed subclass receive whatever editor the
		/// override returns.
		/// </summary>
		static IntPtr n_EditAttributes (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Channel.AirshipChannel __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Channel.AirshipChannel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The editor from the override goes back as a new local reference, and a null editor
			// becomes a null Java reference.
			return JNIEnv.ToLocalJniHandle (__this.EditAttributes ());
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>Edit attributes for the channel.</para>
		/// </summary>
		/// <returns>
		/// <para>The attribute editor.</para>
		/// </returns>
		/// <java-name>
		/// editAttributes
		/// </java-name>
		[global::Android.Runtime.Register ("editAttributes", "()Lcom/elnonix/channel/AttributeEditor;", "GetEditAttributesHandler")]
		public virtual unsafe global::ElnoNix.Channel.AttributeEditor? EditAttributes ()
		{
			// Each call asks Java for an editor. Nothing here caches one, so every call returns
			// whatever object Java produces.
			const string __id = "editAttributes.()Lcom/elnonix/channel/AttributeEditor;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Unlike ChannelId, no ! is applied here, so a null Java result comes back as a null
			// editor, matching the nullable return type.
			return global::Java.Lang.Object.GetObject<global::ElnoNix.Channel.AttributeEditor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for editSubscriptionLists.
		/// </summary>
		static Delegate? cb_editSubscriptionLists;
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetEditSubscriptionListsHandler ()
		{
			if (cb_editSubscriptionLists == null)
				cb_editSubscriptionLists = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_EditSubscriptionLists);
			return cb_editSubscriptionLists;
		}

		static IntPtr n_EditSubscriptionLists (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Channel.AirshipChannel __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Channel.AirshipChannel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.EditSubscriptionLists ());
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>Edit the channel's subscription lists.</para>
		/// </summary>
		/// <returns>
		/// <para>The subscription list editor.</para>
		/// </returns>
		/// <java-name>
		/// editSubscriptionLists
		/// </java-name>
		[global::Android.Runtime.Register ("editSubscriptionLists", "()Lcom/elnonix/channel/SubscriptionListEditor;", "GetEditSubscriptionListsHandler")]
		public virtual unsafe global::ElnoNix.Channel.SubscriptionListEditor? EditSubscriptionLists ()
		{
			// Same shape as EditAttributes, with SubscriptionListEditor as the result. The return
			// class in the descriptor must match the peer type passed to GetObject below.
			const string __id = "editSubscriptionLists.()Lcom/elnonix/channel/SubscriptionListEditor;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::ElnoNix.Channel.SubscriptionListEditor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for editTagGroups.
		/// </summary>
		static Delegate? cb_editTagGroups;
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetEditTagGroupsHandler ()
		{
			if (cb_editTagGroups == null)
				cb_editTagGroups = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_EditTagGroups);
			return cb_editTagGroups;
		}

		static IntPtr n_EditTagGroups (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Channel.AirshipChannel __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Channel.AirshipChannel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.EditTagGroups ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns a TagGroupsEditor. Like the other edit methods it takes no arguments, so the
		/// argument pointer is null.
		/// </summary>
		[global::Android.Runtime.Register ("editTagGroups", "()Lcom/elnonix/channel/TagGroupsEditor;", "GetEditTagGroupsHandler")]
		public virtual unsafe global::ElnoNix.Channel.TagGroupsEditor? EditTagGroups ()
		{
			const string __id = "editTagGroups.()Lcom/elnonix/channel/TagGroupsEditor;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::ElnoNix.Channel.TagGroupsEditor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for editTags.
		/// </summary>
		static Delegate? cb_editTags;
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetEditTagsHandler ()
		{
			if (cb_editTags == null)
				cb_editTags = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_EditTags);
			return cb_editTags;
		}

		static IntPtr n_EditTags (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Channel.AirshipChannel __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Channel.AirshipChannel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.EditTags ());
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>Edit the tags.</para>
		/// </summary>
		/// <java-name>
		/// editTags
		/// </java-name>
		[global::Android.Runtime.Register ("editTags", "()Lcom/elnonix/channel/TagEditor;", "GetEditTagsHandler")]
		public virtual unsafe global::ElnoNix.Channel.TagEditor? EditTags ()
		{
			// The descriptor ()Lcom/elnonix/channel/TagEditor; keeps this separate from
			// editTagGroups, since the two differ in both name and return class.
			const string __id = "editTags.()Lcom/elnonix/channel/TagEditor;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::ElnoNix.Channel.TagEditor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for enableChannelCreation. _JniMarshal_PP_V marks a call with only
		/// environment and receiver and no result.
		/// </summary>
		static Delegate? cb_enableChannelCreation;
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetEnableChannelCreationHandler ()
		{
			if (cb_enableChannelCreation == null)
				cb_enableChannelCreation = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_EnableChannelCreation);
			return cb_enableChannelCreation;
		}

		static void n_EnableChannelCreation (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Channel.AirshipChannel __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Channel.AirshipChannel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Lets a Java caller reach a managed override of EnableChannelCreation.
			__this.EnableChannelCreation ();
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>Enables channel creation if it's disabled</para>
		/// </summary>
		/// <java-name>
		/// enableChannelCreation
		/// </java-name>
		[global::Android.Runtime.Register ("enableChannelCreation", "()V", "GetEnableChannelCreationHandler")]
		public virtual unsafe void EnableChannelCreation ()
		{
			const string __id = "enableChannelCreation.()V";
			// No arguments and no result. A Java exception thrown by the method surfaces as a
			// managed exception from this call.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Delegate cache for getSubscriptionLists(boolean).
		/// </summary>
		static Delegate? cb_getSubscriptionLists_Z;
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetGetSubscriptionLists_ZHandler ()
		{
			if (cb_getSubscriptionLists_Z == null)
				cb_getSubscriptionLists_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_L) n_GetSubscriptionLists_Z);
			return cb_getSubscriptionLists_Z;
		}

		/// <summary>
		/// includePendingUpdates arrives already converted from jboolean by the marshaling
		/// delegate.
		/// </summary>
		static IntPtr n_GetSubscriptionLists_Z (IntPtr jnienv, IntPtr native__this, bool includePendingUpdates)
		{
			global::ElnoNix.Channel.AirshipChannel __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Channel.AirshipChannel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.GetSubscriptionLists (includePendingUpdates));
		}
#pragma warning restore 0169

		/// <java-name>
		/// getSubscriptionLists
		/// </java-name>
		[global::Android.Runtime.Register ("getSubscriptionLists", "(Z)Lcom/elnonix/PendingResult;", "GetGetSubscriptionLists_ZHandler")]
		public virtual unsafe global::ElnoNix.PendingResult GetSubscriptionLists (bool includePendingUpdates)
		{
			// Takes one boolean, the Z in the descriptor. Like ChannelId, it returns a
			// PendingResult.
			const string __id = "getSubscriptionLists.(Z)Lcom/elnonix/PendingResult;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (includePendingUpdates);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// The ! asserts a non-null result because the declared return type is not nullable.
			return global::Java.Lang.Object.GetObject<global::ElnoNix.PendingResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		/// <summary>
		/// Delegate cache for onComponentEnableChange(boolean).
		/// </summary>
		static Delegate? cb_onComponentEnableChange_Z;
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetOnComponentEnableChange_ZHandler ()
		{
			if (cb_onComponentEnableChange_Z == null)
				cb_onComponentEnableChange_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_OnComponentEnableChange_Z);
			return cb_onComponentEnableChange_Z;
		}

		/// <summary>
		/// When Java calls onComponentEnableChange on an object with a managed override, this
		/// forwards isEnabled to that override.
		/// </summary>
		static void n_OnComponentEnableChange_Z (IntPtr jnienv, IntPtr native__this, bool isEnabled)
		{
			global::ElnoNix.Channel.AirshipChannel __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Channel.AirshipChannel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnComponentEnableChange (isEnabled);
		}
#pragma warning restore 0169

		/// <java-name>
		/// onComponentEnableChange
		/// </java-name>
		[global::Android.Runtime.Register ("onComponentEnableChange", "(Z)V", "GetOnComponentEnableChange_ZHandler")]
		public virtual unsafe void OnComponentEnableChange (bool isEnabled)
		{
			// A managed override receives Java calls through the handler above. This body forwards
			// the flag to the Java method.
			const string __id = "onComponentEnableChange.(Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (isEnabled);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Delegate cache for processContactSubscriptionListMutations.
		/// </summary>
		static Delegate? cb_processContactSubscriptionListMutations_Ljava_util_List_;
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetProcessContactSubscriptionListMutations_Ljava_util_List_Handler ()
		{
			if (cb_processContactSubscriptionListMutations_Ljava_util_List_ == null)
				cb_processContactSubscriptionListMutations_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ProcessContactSubscriptionListMutations_Ljava_util_List_);
			return cb_processContactSubscriptionListMutations_Ljava_util_List_;
		}

		static void n_ProcessContactSubscriptionListMutations_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mutations)
		{
			global::ElnoNix.Channel.AirshipChannel __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Channel.AirshipChannel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the Java list argument without taking ownership. The override sees its
			// SubscriptionListMutation elements through IList.
			global::System.Collections.Generic.IList<global::ElnoNix.Channel.SubscriptionListMutation>? mutations = global::Android.Runtime.JavaList<global::ElnoNix.Channel.SubscriptionListMutation>.FromJniHandle (native_mutations, JniHandleOwnership.DoNotTransfer);
			__this.ProcessContactSubscriptionListMutations (mutations);
		}
#pragma warning restore 0169

		/// <summary>
		/// Sends a list of subscription list mutations to Java. The managed list is turned into a
		/// Java list for the duration of the call.
		/// </summary>
		[global::Android.Runtime.Register ("processContactSubscriptionListMutations", "(Ljava/util/List;)V", "GetProcessContactSubscriptionListMutations_Ljava_util_List_Handler")]
		public virtual unsafe void ProcessContactSubscriptionListMutations (global::System.Collections.Generic.IList<global::ElnoNix.Channel.SubscriptionListMutation>? mutations)
		{
			const string __id = "processContactSubscriptionListMutations.(Ljava/util/List;)V";
			// Builds a Java list local reference from the managed list. It is released in the
			// finally block whether or not the call throws.
			var native_mutations = global::Android.Runtime.JavaList<global::ElnoNix.Channel.SubscriptionListMutation>.ToLocalJniHandle (mutations);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_mutations);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// DeleteLocalRef pairs with the ToLocalJniHandle above, in the same order as in
				// the Tags setter.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_mutations);
				global::System.GC.KeepAlive (mutations);
			}
		}

		/// <summary>
		/// Delegate cache for removeChannelListener. The ChannelCreated and ChannelUpdated events
		/// use this method to unregister their shared implementor.
		/// </summary>
		static Delegate? cb_removeChannelListener_Lcom_elnonix_channel_AirshipChannelListener_;
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetRemoveChannelListener_Lcom_elnonix_channel_AirshipChannelListener_Handler ()
		{
			if (cb_removeChannelListener_Lcom_elnonix_channel_AirshipChannelListener_ == null)
				cb_removeChannelListener_Lcom_elnonix_channel_AirshipChannelListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RemoveChannelListener_Lcom_elnonix_channel_AirshipChannelListener_);
			return cb_removeChannelListener_Lcom_elnonix_channel_AirshipChannelListener_;
		}

		static void n_RemoveChannelListener_Lcom_elnonix_channel_AirshipChannelListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::ElnoNix.Channel.AirshipChannel __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Channel.AirshipChannel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::ElnoNix.Channel.IAirshipChannelListener? listener = global::Java.Lang.Object.GetObject<global::ElnoNix.Channel.IAirshipChannelListener> (native_listener, JniHandleOwnership.DoNotTransfer)!;
			__this.RemoveChannelListener (listener);
		}
#pragma warning restore 0169

		/// <summary>
		/// Given the same listener object that was passed to AddChannelListener, this passes the
		/// same Java handle. The channel events rely on this when their implementor is
		/// unregistered.
		/// </summary>
		[global::Android.Runtime.Register ("removeChannelListener", "(Lcom/elnonix/channel/AirshipChannelListener;)V", "GetRemoveChannelListener_Lcom_elnonix_channel_AirshipChannelListener_Handler")]
		public virtual unsafe void RemoveChannelListener (global::ElnoNix.Channel.IAirshipChannelListener? listener)
		{
			const string __id = "removeChannelListener.(Lcom/elnonix/channel/AirshipChannelListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (listener);
			}
		}

		/// <summary>
		/// Delegate cache for removeChannelRegistrationPayloadExtender.
		/// </summary>
		static Delegate? cb_removeChannelRegistrationPayloadExtender_Lcom_elnonix_channel_AirshipChannel_ChannelRegistrationPayloadExtender_;
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetRemoveChannelRegistrationPayloadExtender_Lcom_elnonix_channel_AirshipChannel_ChannelRegistrationPayloadExtender_Handler ()
		{
			if (cb_removeChannelRegistrationPayloadExtender_Lcom_elnonix_channel_AirshipChannel_ChannelRegistrationPayloadExtender_ == null)
				cb_removeChannelRegistrationPayloadExtender_Lcom_elnonix_channel_AirshipChannel_ChannelRegistrationPayloadExtender_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RemoveChannelRegistrationPayloadExtender_Lcom_elnonix_channel_AirshipChannel_ChannelRegistrationPayloadExtender_);
			return cb_removeChannelRegistrationPayloadExtender_Lcom_elnonix_channel_AirshipChannel_ChannelRegistrationPayloadExtender_;
		}

		static void n_RemoveChannelRegistrationPayloadExtender_Lcom_elnonix_channel_AirshipChannel_ChannelRegistrationPayloadExtender_ (IntPtr jnienv, IntPtr native__this, IntPtr native_extender)
		{
			global::ElnoNix.Channel.AirshipChannel __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Channel.AirshipChannel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::ElnoNix.Channel.AirshipChannel.IChannelRegistrationPayloadExtender? extender = global::Java.Lang.Object.GetObject<global::ElnoNix.Channel.AirshipChannel.IChannelRegistrationPayloadExtender> (native_extender, JniHandleOwnership.DoNotTransfer)!;
			__this.RemoveChannelRegistrationPayloadExtender (extender);
		}
#pragma warning restore 0169

		/// <summary>
		/// Counterpart of AddChannelRegistrationPayloadExtender. Pass the same extender instance so
		/// that the same Java handle reaches the Java method.
		/// </summary>
		[global::Android.Runtime.Register ("removeChannelRegistrationPayloadExtender", "(Lcom/elnonix/channel/AirshipChannel$ChannelRegistrationPayloadExtender;)V", "GetRemoveChannelRegistrationPayloadExtender_Lcom_elnonix_channel_AirshipChannel_ChannelRegistrationPayloadExtender_Handler")]
		public virtual unsafe void RemoveChannelRegistrationPayloadExtender (global::ElnoNix.Channel.AirshipChannel.IChannelRegistrationPayloadExtender? extender)
		{
			const string __id = "removeChannelRegistrationPayloadExtender.(Lcom/elnonix/channel/AirshipChannel$ChannelRegistrationPayloadExtender;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((extender == null) ? IntPtr.Zero : ((global::Java.Lang.Object) extender).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (extender);
			}
		}

		/// <summary>
		/// Delegate cache for removeSubscriptionListListener.
		/// </summary>
		static Delegate? cb_removeSubscriptionListListener_Lcom_elnonix_channel_SubscriptionListListener_;
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetRemoveSubscriptionListListener_Lcom_elnonix_channel_SubscriptionListListener_Handler ()
		{
			if (cb_removeSubscriptionListListener_Lcom_elnonix_channel_SubscriptionListListener_ == null)
				cb_removeSubscriptionListListener_Lcom_elnonix_channel_SubscriptionListListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RemoveSubscriptionListListener_Lcom_elnonix_channel_SubscriptionListListener_);
			return cb_removeSubscriptionListListener_Lcom_elnonix_channel_SubscriptionListListener_;
		}

		static void n_RemoveSubscriptionListListener_Lcom_elnonix_channel_SubscriptionListListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::ElnoNix.Channel.AirshipChannel __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Channel.AirshipChannel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::ElnoNix.Channel.SubscriptionListListener? listener = global::Java.Lang.Object.GetObject<global::ElnoNix.Channel.SubscriptionListListener> (native_listener, JniHandleOwnership.DoNotTransfer)!;
			__this.RemoveSubscriptionListListener (listener);
		}
#pragma warning restore 0169

		/// <java-name>
		/// removeSubscriptionListListener
		/// </java-name>
		[global::Android.Runtime.Register ("removeSubscriptionListListener", "(Lcom/elnonix/channel/SubscriptionListListener;)V", "GetRemoveSubscriptionListListener_Lcom_elnonix_channel_SubscriptionListListener_Handler")]
		public virtual unsafe void RemoveSubscriptionListListener (global::ElnoNix.Channel.SubscriptionListListener? listener)
		{
			// Counterpart of AddSubscriptionListListener, with the same parameter type in its
			// descriptor.
			const string __id = "removeSubscriptionListListener.(Lcom/elnonix/channel/SubscriptionListListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (listener);
			}
		}

		/// <summary>
		/// Delegate cache for updateRegistration.
		/// </summary>
		static Delegate? cb_updateRegistration;
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetUpdateRegistrationHandler ()
		{
			if (cb_updateRegistration == null)
				cb_updateRegistration = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_UpdateRegistration);
			return cb_updateRegistration;
		}

		static void n_UpdateRegistration (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Channel.AirshipChannel __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Channel.AirshipChannel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.UpdateRegistration ();
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>Forces a channel registration update.</para>
		/// </summary>
		/// <java-name>
		/// updateRegistration
		/// </java-name>
		[global::Android.Runtime.Register ("updateRegistration", "()V", "GetUpdateRegistrationHandler")]
		public virtual unsafe void UpdateRegistration ()
		{
			const string __id = "updateRegistration.()V";
			// No arguments or result. Managed overrides also receive Java calls to
			// updateRegistration through the handler above.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Hides the base class's class_ref with this class's own JNI class handle, resolved
		/// through _members.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Central lookup table for this binding. It resolves the Java class
		/// com/elnonix/channel/AirshipChannel and caches method IDs under the __id strings used
		/// throughout. As a static readonly field, it is initialised before any member here uses
		/// it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/channel/AirshipChannel", typeof (AirshipChannel));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Exposes this class's table to the runtime for instances of this type.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// ThresholdClass and ThresholdType report this binding's Java class and managed type.
			// The runtime compares them with an instance's actual types when it decides how to
			// dispatch calls.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object. The runtime uses this constructor when it needs a managed
		/// peer for a Java reference, and transfer says whether the peer takes over that reference.
		/// </summary>
		protected AirshipChannel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// The descriptor lists the five Java parameter classes in order, and the argument array
		/// below must follow that same order.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Lcom/elnonix/PreferenceDataStore;Lcom/elnonix/config/AirshipRuntimeConfig;Lcom/elnonix/PrivacyManager;Lcom/elnonix/locale/LocaleManager;)V", "")]
		public unsafe AirshipChannel (global::Android.Content.Context? context, global::ElnoNix.PreferenceDataStore? dataStore, global::Com.Elnonix.Config.AirshipRuntimeConfig? runtimeConfig, global::ElnoNix.PrivacyManager? privacyManager, global::ElnoNix.Locale.LocaleManager? localeManager) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Landroid/content/Context;Lcom/elnonix/PreferenceDataStore;Lcom/elnonix/config/AirshipRuntimeConfig;Lcom/elnonix/PrivacyManager;Lcom/elnonix/locale/LocaleManager;)V";

			// A non-zero handle means the Java object already exists and this constructor is
			// running during its activation from Java. In that case, creating a second Java
			// instance is skipped.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// Five slots, one per parameter. A null argument is passed as a null Java
				// reference.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((dataStore == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dataStore).Handle);
				__args [2] = new JniArgumentValue ((runtimeConfig == null) ? IntPtr.Zero : ((global::Java.Lang.Object) runtimeConfig).Handle);
				__args [3] = new JniArgumentValue ((privacyManager == null) ? IntPtr.Zero : ((global::Java.Lang.Object) privacyManager).Handle);
				__args [4] = new JniArgumentValue ((localeManager == null) ? IntPtr.Zero : ((global::Java.Lang.Object) localeManager).Handle);
				// StartCreateInstance receives the runtime type, so a managed subclass gets its
				// own Java class. SetHandle attaches and takes over the returned reference before
				// FinishCreateInstance, so the managed peer is registered when construction
				// completes.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps each argument's managed wrapper alive until the Java constructor has used
				// its handle.
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (dataStore);
				global::System.GC.KeepAlive (runtimeConfig);
				global::System.GC.KeepAlive (privacyManager);
				global::System.GC.KeepAlive (localeManager);
			}
		}

		/// <summary>
		/// Wraps a Java object that implements the extender interface but has no managed
		/// implementation, so C# code can call Extend on it.
		/// </summary>
		[global::Android.Runtime.Register ("com/elnonix/channel/AirshipChannel$ChannelRegistrationPayloadExtender", DoNotGenerateAcw=true)]
		internal class IChannelRegistrationPayloadExtenderInvoker : global::Java.Lang.Object, global::ElnoNix.Channel.AirshipChannel.IChannelRegistrationPayloadExtender {
			/// <summary>
			/// Lookup table for the Java interface type. Its class reference is what Validate
			/// checks incoming handles against.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/channel/AirshipChannel$ChannelRegistrationPayloadExtender", typeof (IChannelRegistrationPayloadExtenderInvoker));

			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				// Returns the wrapped object's concrete class, captured in the constructor, rather
				// than the interface class held by java_class_ref.
				get { return class_ref; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Global reference to the wrapped object's concrete class. It is created in the
			/// constructor and released in Dispose, and Extend looks up its method ID on this
			/// class.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Resolves a handle to an extender, reusing a registered managed peer when one exists
			/// and otherwise creating a wrapper.
			/// </summary>
			public static global::ElnoNix.Channel.AirshipChannel.IChannelRegistrationPayloadExtender? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Channel.AirshipChannel.IChannelRegistrationPayloadExtender> (handle, transfer);
			}

			/// <summary>
			/// Runs before the base constructor, so a handle that does not implement the Java
			/// interface is rejected with InvalidCastException before any wrapper state exists. The
			/// message names the actual Java class. A null handle passes, since JNI treats null as
			/// an instance of any class.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.elnonix.channel.AirshipChannel.ChannelRegistrationPayloadExtender"));
				return handle;
			}

			/// <summary>
			/// Releases the global class reference before the base class releases the object.
			/// Zeroing the field makes a repeated Dispose skip the delete.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Validate runs inside the base-constructor argument, so the check happens before
			/// Handle is set.
			/// </summary>
			public IChannelRegistrationPayloadExtenderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference. It is promoted to a global one because
				// the invoker outlives the current JNI frame, and the local is then deleted to
				// free its slot.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Delegate cache for the Java-to-managed path of extend, used when Java calls extend
			/// on an extender implemented in C#.
			/// </summary>
			static Delegate? cb_extend_Lcom_elnonix_channel_ChannelRegistrationPayload_Builder_;
	#pragma warning restore 0169

	#pragma warning disable 0169
			/// <summary>
			/// This handler is named in the interface's Register attribute along with the invoker
			/// type, which is how the runtime finds it from the interface method.
			/// </summary>
			static Delegate GetExtend_Lcom_elnonix_channel_ChannelRegistrationPayload_Builder_Handler ()
			{
				if (cb_extend_Lcom_elnonix_channel_ChannelRegistrationPayload_Builder_ == null)
					cb_extend_Lcom_elnonix_channel_ChannelRegistrationPayload_Builder_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Extend_Lcom_elnonix_channel_ChannelRegistrationPayload_Builder_);
				return cb_extend_Lcom_elnonix_channel_ChannelRegistrationPayload_Builder_;
			}

			/// <summary>
			/// Called by Java with a payload builder. It returns the builder produced by the
			/// managed Extend.
			/// </summary>
			static IntPtr n_Extend_Lcom_elnonix_channel_ChannelRegistrationPayload_Builder_ (IntPtr jnienv, IntPtr native__this, IntPtr native_builder)
			{
				global::ElnoNix.Channel.AirshipChannel.IChannelRegistrationPayloadExtender? __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Channel.AirshipChannel.IChannelRegistrationPayloadExtender> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// The builder is wrapped without taking ownership, so the caller keeps its
				// reference.
				global::ElnoNix.Channel.ChannelRegistrationPayload.Builder? builder = global::Java.Lang.Object.GetObject<global::ElnoNix.Channel.ChannelRegistrationPayload.Builder> (native_builder, JniHandleOwnership.DoNotTransfer)!;
				// The returned builder goes back as a new local reference owned by Java, and a
				// null result becomes a null reference.
				return JNIEnv.ToLocalJniHandle (__this.Extend (builder));
			}
	#pragma warning restore 0169

			/// <summary>
			/// Per-instance cache of the JNI method ID for extend. It is zero until the first call
			/// and reused after that.
			/// </summary>
			IntPtr id_extend_Lcom_elnonix_channel_ChannelRegistrationPayload_Builder_;
			public unsafe global::ElnoNix.Channel.ChannelRegistrationPayload.Builder? Extend (global::ElnoNix.Channel.ChannelRegistrationPayload.Builder? builder)
			{
				// class_ref is held as a global reference for the invoker's lifetime, so the ID
				// found on the first call is reused instead of repeating GetMethodID.
				if (id_extend_Lcom_elnonix_channel_ChannelRegistrationPayload_Builder_ == IntPtr.Zero)
					id_extend_Lcom_elnonix_channel_ChannelRegistrationPayload_Builder_ = JNIEnv.GetMethodID (class_ref, "extend", "(Lcom/elnonix/channel/ChannelRegistrationPayload$Builder;)Lcom/elnonix/channel/ChannelRegistrationPayload$Builder;");
				// Uses JValue with direct JNIEnv calls instead of the _members table used by the
				// outer class, passing a single object argument.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue ((builder == null) ? IntPtr.Zero : ((global::Java.Lang.Object) builder).Handle);
				// CallObjectMethod invokes extend on the wrapped Java object. The result's local
				// reference is transferred to the wrapper, and a null result yields a null
				// builder.
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Channel.ChannelRegistrationPayload.Builder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_extend_Lcom_elnonix_channel_ChannelRegistrationPayload_Builder_, __args), JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// <para>Interface for extending the channel registration payload.</para>
		/// </summary>
		/// <java-name>
		/// com/elnonix/channel/AirshipChannel$ChannelRegistrationPayloadExtender
		/// </java-name>
		[global::Android.Runtime.Register ("com/elnonix/channel/AirshipChannel$ChannelRegistrationPayloadExtender", "", "ElnoNix.Channel.AirshipChannel/IChannelRegistrationPayloadExtenderInvoker")]
		public interface IChannelRegistrationPayloadExtender : global::Android.Runtime.IJavaObject, IJavaPeerable {

			/// <summary>
			/// <para>Extend the channel payload.</para>
			/// </summary>
			/// <returns>
			/// <para>The channel payload builder.</para>
			/// </returns>
			/// <java-name>
			/// extend
			/// </java-name>
			[global::Android.Runtime.Register ("extend", "(Lcom/elnonix/channel/ChannelRegistrationPayload$Builder;)Lcom/elnonix/channel/ChannelRegistrationPayload$Builder;", "GetExtend_Lcom_elnonix_channel_ChannelRegistrationPayload_Builder_Handler:ElnoNix.Channel.AirshipChannel/IChannelRegistrationPayloadExtenderInvoker, PelroFen.Android.Core")]
			global::ElnoNix.Channel.ChannelRegistrationPayload.Builder? Extend (global::ElnoNix.Channel.ChannelRegistrationPayload.Builder? builder);

		}

		/// <summary>
		/// Adapts Java attribute-listener callbacks to a C# event. The first handler creates one
		/// implementor through __CreateIAttributeListenerImplementor, registers it with
		/// AddAttributeListener and stores it weakly. Later handlers attach to that same
		/// implementor.
		/// </summary>
		public event EventHandler<AttributeEventArgs> Attribute {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::ElnoNix.Channel.IAttributeListener, global::ElnoNix.Channel.IAttributeListenerImplementor>(
						ref weak_implementor_AddAttributeListener,
						__CreateIAttributeListenerImplementor,
						AddAttributeListener,
						(__h) => __h.Handler += value);
			}
			// Removing a handler detaches it from the implementor. Once the implementor reports
			// empty, EventHelper calls the unregister delegate, which here throws
			// NotSupportedException, so removing the last Attribute handler raises that exception.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::ElnoNix.Channel.IAttributeListener, global::ElnoNix.Channel.IAttributeListenerImplementor>(
						ref weak_implementor_AddAttributeListener,
						global::ElnoNix.Channel.IAttributeListenerImplementor.__IsEmpty,
						(__v) => throw new global::System.NotSupportedException ("Cannot unregister from ElnoNix.Channel.IAttributeListener.AddAttributeListener"),
						(__h) => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Holds the attribute implementor weakly. EventHelper reads and replaces it through the
		/// ref parameter in both accessors above.
		/// </summary>
		global::System.WeakReference? weak_implementor_AddAttributeListener;

		global::ElnoNix.Channel.IAttributeListenerImplementor __CreateIAttributeListenerImplementor ()
		{
			// Factory handed to EventHelper. It passes this channel to the new implementor's
			// constructor.
			return new global::ElnoNix.Channel.IAttributeListenerImplementor (this);
		}

		/// <summary>
		/// ChannelCreated and ChannelUpdated share weak_implementor_AddChannelListener, so one Java
		/// channel listener serves both events. Subscribing to either creates and registers the
		/// implementor if none is held, and each event sets its own handler field on it.
		/// </summary>
		public event EventHandler<ChannelCreatedEventArgs> ChannelCreated {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::ElnoNix.Channel.IAirshipChannelListener, global::ElnoNix.Channel.IAirshipChannelListenerImplementor>(
						ref weak_implementor_AddChannelListener,
						__CreateIAirshipChannelListenerImplementor,
						AddChannelListener,
						(__h) => __h.OnChannelCreatedHandler += value);
			}
			// Unregistration through RemoveChannelListener happens only when
			// IAirshipChannelListenerImplementor.__IsEmpty reports the implementor empty. Because
			// the implementor is shared with ChannelUpdated, that check decides when the Java
			// listener goes away.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::ElnoNix.Channel.IAirshipChannelListener, global::ElnoNix.Channel.IAirshipChannelListenerImplementor>(
						ref weak_implementor_AddChannelListener,
						global::ElnoNix.Channel.IAirshipChannelListenerImplementor.__IsEmpty,
						__v => RemoveChannelListener(__v),
						(__h) => __h.OnChannelCreatedHandler -= value);
			}
		}

		/// <summary>
		/// Subscribes through the same implementor as ChannelCreated but assigns
		/// OnChannelUpdatedHandler.
		/// </summary>
		public event EventHandler<ChannelUpdatedEventArgs> ChannelUpdated {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::ElnoNix.Channel.IAirshipChannelListener, global::ElnoNix.Channel.IAirshipChannelListenerImplementor>(
						ref weak_implementor_AddChannelListener,
						__CreateIAirshipChannelListenerImplementor,
						AddChannelListener,
						(__h) => __h.OnChannelUpdatedHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::ElnoNix.Channel.IAirshipChannelListener, global::ElnoNix.Channel.IAirshipChannelListenerImplementor>(
						ref weak_implementor_AddChannelListener,
						global::ElnoNix.Channel.IAirshipChannelListenerImplementor.__IsEmpty,
						__v => RemoveChannelListener(__v),
						(__h) => __h.OnChannelUpdatedHandler -= value);
			}
		}

		/// <summary>
		/// Single weak slot shared by both channel events. Giving each event its own slot would
		/// register two Java listeners.
		/// </summary>
		global::System.WeakReference? weak_implementor_AddChannelListener;

		global::ElnoNix.Channel.IAirshipChannelListenerImplementor __CreateIAirshipChannelListenerImplementor ()
		{
			return new global::ElnoNix.Channel.IAirshipChannelListenerImplementor (this);
		}

		/// <summary>
		/// Mirrors Attribute: one implementor is registered through AddTagGroupListener, and the
		/// unregister delegate throws NotSupportedException once the last handler is removed.
		/// </summary>
		public event EventHandler<TagGroupEventArgs> TagGroup {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::ElnoNix.Channel.ITagGroupListener, global::ElnoNix.Channel.ITagGroupListenerImplementor>(
						ref weak_implementor_AddTagGroupListener,
						__CreateITagGroupListenerImplementor,
						AddTagGroupListener,
						(__h) => __h.Handler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::ElnoNix.Channel.ITagGroupListener, global::ElnoNix.Channel.ITagGroupListenerImplementor>(
						ref weak_implementor_AddTagGroupListener,
						global::ElnoNix.Channel.ITagGroupListenerImplementor.__IsEmpty,
						(__v) => throw new global::System.NotSupportedException ("Cannot unregister from ElnoNix.Channel.ITagGroupListener.AddTagGroupListener"),
						(__h) => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Weak slot for the tag group implementor, separate from the attribute and channel slots.
		/// </summary>
		global::System.WeakReference? weak_implementor_AddTagGroupListener;

		/// <summary>
		/// Factory handed to EventHelper, which calls it only when no tag group implementor is
		/// currently held.
		/// </summary>
		global::ElnoNix.Channel.ITagGroupListenerImplementor __CreateITagGroupListenerImplementor ()
		{
			return new global::ElnoNix.Channel.ITagGroupListenerImplementor (this);
		}
	}
}
