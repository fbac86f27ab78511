/*
 * Exposes a Java contact object to C# by forwarding each property, method and constructor over JNI
 * to the Java class com/elnonix/contacts/Contact, with each call looked up in the shared _members
 * table by a "name.signature" key. Calls run both ways: the public members marshal C# arguments
 * into JNI values and call Java, while the static n_ methods accept calls from Java, wrap the raw
 * handles as managed objects and call the virtual C# member, so C# overrides are reached. Each n_
 * method is handed out as a delegate by a Get…Handler method named in that member's Register
 * attribute, and the delegate is cached in a static cb_ field. The four events at the end turn
 * listener registration into C# event syntax by pairing each event with its add/remove or set
 * method.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Elnonix.Contacts
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.elnonix.contacts']/class[@name='Contact']"
    [global::Android.Runtime.Register("com/elnonix/contacts/Contact", DoNotGenerateAcw=true)]
    public class Contact : global::ElnoNix.AirshipComponent
    {
        // Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.contacts']/class[@name='Contact']/method[@name='getNamedUserId' and count(parameter)=0]"
        public virtual unsafe string? NamedUserId {
            // The third Register argument names the static handler getter below, which the runtime
            // calls by name when a managed subclass overrides this getter and Java needs a native
            // entry point for it.
            [Register ("getNamedUserId", "()Ljava/lang/String;", "GetGetNamedUserIdHandler")]
            get {
                // Calls the Java getter through the key "getNamedUserId.()Ljava/lang/String;",
                // where "()" means no arguments and the trailing type is the return.
                // TransferLocalRef hands the returned local reference to GetString, so the
                // reference is released once the managed string is read, and a Java null comes
                // back as a C# null.
                return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getNamedUserId.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.contacts']/class[@name='Contact']/method[@name='getPendingAttributeUpdates' and count(parameter)=0]"
        public virtual unsafe global::System.Collections.Generic.IList<global::ElnoNix.Channel.AttributeMutation> PendingAttributeUpdates {
            // Maps to the Java getter whose signature returns a java.util.List; the managed type
            // parameter fixes the element wrapper type used for the items.
            [Register ("getPendingAttributeUpdates", "()Ljava/util/List;", "GetGetPendingAttributeUpdatesHandler")]
            get {
                // The list handle is wrapped as a JavaList of AttributeMutation, taking ownership
                // of the local reference; the result is seen through the IList interface.
                return global::Android.Runtime.JavaList<global::ElnoNix.Channel.AttributeMutation>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod ("getPendingAttributeUpdates.()Ljava/util/List;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.contacts']/class[@name='Contact']/method[@name='getPendingSubscriptionListUpdates' and count(parameter)=0]"
        public virtual unsafe global::System.Collections.Generic.IList<global::Com.Elnonix.Contacts.ScopedSubscriptionListMutation> PendingSubscriptionListUpdates {
            // Same no-argument list getter shape as PendingAttributeUpdates, but the elements are
            // read as ScopedSubscriptionListMutation.
            [Register ("getPendingSubscriptionListUpdates", "()Ljava/util/List;", "GetGetPendingSubscriptionListUpdatesHandler")]
            get {
                // Ownership of the returned local reference passes to the JavaList wrapper, so
                // nothing here deletes it by hand.
                return global::Android.Runtime.JavaList<global::Com.Elnonix.Contacts.ScopedSubscriptionListMutation>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod ("getPendingSubscriptionListUpdates.()Ljava/util/List;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.contacts']/class[@name='Contact']/method[@name='getPendingTagUpdates' and count(parameter)=0]"
        public virtual unsafe global::System.Collections.Generic.IList<global::ElnoNix.Channel.TagGroupsMutation> PendingTagUpdates {
            // Another list getter; the JNI return type is the raw java.util.List, so the element
            // type rests only on the generic argument given in the getter body.
            [Register ("getPendingTagUpdates", "()Ljava/util/List;", "GetGetPendingTagUpdatesHandler")]
            get {
                // Elements are wrapped as TagGroupsMutation; a wrong generic argument here would
                // only show up when an element is read.
                return global::Android.Runtime.JavaList<global::ElnoNix.Channel.TagGroupsMutation>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod ("getPendingTagUpdates.()Ljava/util/List;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.contacts']/class[@name='Contact']/method[@name='getSubscriptionLists' and count(parameter)=0]"
        public virtual unsafe global::ElnoNix.PendingResult? SubscriptionLists {
            // Binds the zero-argument Java overload; the one-argument overload taking a boolean is
            // bound separately as GetSubscriptionLists(bool).
            [Register ("getSubscriptionLists", "()Lcom/elnonix/PendingResult;", "GetGetSubscriptionListsHandler")]
            get {
                // GetObject wraps the returned reference as a PendingResult peer and takes over
                // the local reference; a zero handle gives null, which the nullable return type
                // allows.
                return global::Java.Lang.Object.GetObject<global::ElnoNix.PendingResult> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getSubscriptionLists.()Lcom/elnonix/PendingResult;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
        
        /// <summary>
        /// Holds the delegate for n_GetNamedUserId once it has been created, so each later request
        /// gets the same instance and the delegate stays reachable while native code can call
        /// through it.
        /// </summary>
        static Delegate? cb_getNamedUserId;
#pragma warning disable 0169
        /// <summary>
        /// Nothing in C# calls this; it is found by the name in the Register attribute, which is
        /// why warning 0169 (unused member) is turned off around it.
        /// </summary>
        static Delegate GetGetNamedUserIdHandler ()
        {
            // Creates the wrapper delegate only on the first request;
            // JNINativeWrapper.CreateDelegate wraps n_GetNamedUserId so managed exceptions are
            // handled before returning to Java.
            if (cb_getNamedUserId == null)
                cb_getNamedUserId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetNamedUserId);
            return cb_getNamedUserId;
        }
#pragma warning restore 0169

        /// <summary>
        /// Entry point from Java: jnienv and native__this are raw pointers, matching the
        /// _JniMarshal_PP_L shape of two pointers in and one reference out.
        /// </summary>
        static IntPtr n_GetNamedUserId (IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer because the this-reference is only borrowed for the duration of the
            // JNI call; the wrapper must not delete it.
            var __this = global::Java.Lang.Object.GetObject<Com.Elnonix.Contacts.Contact> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Reads the virtual property, so a C# override is what Java sees, then returns a new
            // local Java string that the Java caller owns.
            return JNIEnv.NewString (__this.NamedUserId);
        }
        /// <summary>
        /// Cache for the delegate bound to n_GetPendingAttributeUpdates, filled on first request by
        /// the handler getter below.
        /// </summary>
        static Delegate? cb_getPendingAttributeUpdates;
#pragma warning disable 0169
        /// <summary>
        /// Looked up by name from the Register attribute on the PendingAttributeUpdates getter;
        /// same lazy-create-then-return pattern as the other handler getters.
        /// </summary>
        static Delegate GetGetPendingAttributeUpdatesHandler ()
        {
            if (cb_getPendingAttributeUpdates == null)
                cb_getPendingAttributeUpdates = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPendingAttributeUpdates);
            return cb_getPendingAttributeUpdates;
        }
#pragma warning restore 0169

        /// <summary>
        /// Called from Java when the getter is invoked on an instance whose managed class overrides
        /// PendingAttributeUpdates.
        /// </summary>
        static IntPtr n_GetPendingAttributeUpdates (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Elnonix.Contacts.Contact> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // ToLocalJniHandle turns the managed list back into a Java list reference; a C#
            // override may return any IList, not only a list that came from Java.
            return global::Android.Runtime.JavaList<global::ElnoNix.Channel.AttributeMutation>.ToLocalJniHandle (__this.PendingAttributeUpdates);
        }
        /// <summary>
        /// Delegate cache for n_GetPendingSubscriptionListUpdates; stays null until the runtime
        /// first asks for the handler.
        /// </summary>
        static Delegate? cb_getPendingSubscriptionListUpdates;
#pragma warning disable 0169
        static Delegate GetGetPendingSubscriptionListUpdatesHandler ()
        {
            if (cb_getPendingSubscriptionListUpdates == null)
                cb_getPendingSubscriptionListUpdates = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPendingSubscriptionListUpdates);
            return cb_getPendingSubscriptionListUpdates;
        }
#pragma warning restore 0169

        /// <summary>
        /// Java-to-C# entry for the subscription-list-mutation getter; the two IntPtr arguments are
        /// the JNI environment and the Java this-object.
        /// </summary>
        static IntPtr n_GetPendingSubscriptionListUpdates (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Elnonix.Contacts.Contact> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The result of the virtual property is marshalled to a fresh local Java list
            // reference handed back to the caller.
            return global::Android.Runtime.JavaList<global::Com.Elnonix.Contacts.ScopedSubscriptionListMutation>.ToLocalJniHandle (__this.PendingSubscriptionListUpdates);
        }
        /// <summary>
        /// Delegate cache for n_GetPendingTagUpdates.
        /// </summary>
        static Delegate? cb_getPendingTagUpdates;
#pragma warning disable 0169
        static Delegate GetGetPendingTagUpdatesHandler ()
        {
            if (cb_getPendingTagUpdates == null)
                cb_getPendingTagUpdates = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPendingTagUpdates);
            return cb_getPendingTagUpdates;
        }
#pragma warning restore 0169

        /// <summary>
        /// Java-to-C# entry for the tag-mutation getter, following the same wrap, call virtual
        /// property, marshal back order.
        /// </summary>
        static IntPtr n_GetPendingTagUpdates (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Elnonix.Contacts.Contact> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Marshals the managed IList<TagGroupsMutation> into a local Java list reference for
            // the return value.
            return global::Android.Runtime.JavaList<global::ElnoNix.Channel.TagGroupsMutation>.ToLocalJniHandle (__this.PendingTagUpdates);
        }
        /// <summary>
        /// Delegate cache for the zero-argument subscription-list getter; it is separate from
        /// cb_getSubscriptionLists_Z, which serves the boolean overload.
        /// </summary>
        static Delegate? cb_getSubscriptionLists;
#pragma warning disable 0169
        static Delegate GetGetSubscriptionListsHandler ()
        {
            if (cb_getSubscriptionLists == null)
                cb_getSubscriptionLists = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSubscriptionLists);
            return cb_getSubscriptionLists;
        }
#pragma warning restore 0169

        /// <summary>
        /// Java-to-C# entry for getSubscriptionLists() with no arguments, dispatching to the
        /// SubscriptionLists property.
        /// </summary>
        static IntPtr n_GetSubscriptionLists (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Elnonix.Contacts.Contact> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // A null PendingResult from an override is returned to Java as a zero handle, which
            // Java reads as null.
            return JNIEnv.ToLocalJniHandle (__this.SubscriptionLists);
        }

        /// <summary>
        /// Wraps an existing Java object; the runtime uses it when GetObject&lt;Contact&gt; meets a
        /// Java instance that has no managed peer yet, with transfer saying whether the reference
        /// is taken over or only borrowed.
        /// </summary>
        protected Contact (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.elnonix.contacts']/class[@name='Contact']/constructor[@name='Contact' and count(parameter)=5 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.elnonix.PreferenceDataStore'] and parameter[3][@type='com.elnonix.config.AirshipRuntimeConfig'] and parameter[4][@type='com.elnonix.PrivacyManager'] and parameter[5][@type='com.elnonix.channel.AirshipChannel']]"
        [Register (".ctor", "(Landroid/content/Context;Lcom/elnonix/PreferenceDataStore;Lcom/elnonix/config/AirshipRuntimeConfig;Lcom/elnonix/PrivacyManager;Lcom/elnonix/channel/AirshipChannel;)V", "")]
        public unsafe Contact (global::Android.Content.Context? context, global::ElnoNix.PreferenceDataStore? preferenceDataStore, global::Com.Elnonix.Config.AirshipRuntimeConfig? runtimeConfig, global::ElnoNix.PrivacyManager? privacyManager, global::ElnoNix.Channel.AirshipChannel? airshipChannel) : 
                base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // When Java constructed the object first and the runtime created this managed peer for
            // it, the handle is already set and creating a second Java object must be skipped.
            if (Handle != IntPtr.Zero)
                return;

            // The try/finally keeps the managed arguments alive until the JNI calls below have
            // finished with their raw handles.
            try {
                // Five JNI argument slots on the stack, one per Java constructor parameter in
                // declared order; the order must match the signature string used below.
                JniArgumentValue* __args = stackalloc JniArgumentValue [5];
                // A null managed argument becomes IntPtr.Zero, which Java receives as null;
                // otherwise the peer's handle is passed without transferring ownership.
                __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                __args [1] = new JniArgumentValue ((preferenceDataStore == null) ? IntPtr.Zero : ((global::Java.Lang.Object) preferenceDataStore).Handle);
                __args [2] = new JniArgumentValue ((runtimeConfig == null) ? IntPtr.Zero : ((global::Java.Lang.Object) runtimeConfig).Handle);
                __args [3] = new JniArgumentValue ((privacyManager == null) ? IntPtr.Zero : ((global::Java.Lang.Object) privacyManager).Handle);
                __args [4] = new JniArgumentValue ((airshipChannel == null) ? IntPtr.Zero : ((global::Java.Lang.Object) airshipChannel).Handle);
                // Allocates the Java object for the signature (Context, PreferenceDataStore,
                // AirshipRuntimeConfig, PrivacyManager, AirshipChannel) returning void; passing
                // GetType() lets a managed subclass get an instance of its own Java type rather
                // than the base class.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Lcom/elnonix/PreferenceDataStore;Lcom/elnonix/config/AirshipRuntimeConfig;Lcom/elnonix/PrivacyManager;Lcom/elnonix/channel/AirshipChannel;)V", GetType (), __args);
                // Binds the new Java object to this peer before the constructor body runs, so if
                // the Java constructor calls an overridden method back into C#, that call finds
                // this instance.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                // Runs the Java constructor on the object created above with the same five
                // arguments; StartCreateInstance and FinishCreateInstance must be called in this
                // order with matching signatures.
                _members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Lcom/elnonix/PreferenceDataStore;Lcom/elnonix/config/AirshipRuntimeConfig;Lcom/elnonix/PrivacyManager;Lcom/elnonix/channel/AirshipChannel;)V", this, __args);
            } finally {
                // Only the raw handles sit in __args, so without these calls the managed wrappers
                // could be collected, and their Java references freed, while the JNI call was
                // still running.
                global::System.GC.KeepAlive (context);
                global::System.GC.KeepAlive (preferenceDataStore);
                global::System.GC.KeepAlive (runtimeConfig);
                global::System.GC.KeepAlive (privacyManager);
                global::System.GC.KeepAlive (airshipChannel);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.contacts']/class[@name='Contact']/method[@name='addAttributeListener' and count(parameter)=1 and parameter[1][@type='com.elnonix.channel.AttributeListener']]"
        [Register ("addAttributeListener", "(Lcom/elnonix/channel/AttributeListener;)V", "GetAddAttributeListener_Lcom_elnonix_channel_AttributeListener_Handler")]
        public virtual unsafe void AddAttributeListener (global::ElnoNix.Channel.IAttributeListener? attributeListener)
        {
            // The listener is passed by handle only, so the finally block keeps its managed
            // wrapper reachable until Java has taken its own reference.
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null listener is sent to Java as a null reference; what the Java method does
                // with null is up to the Java side.
                __args [0] = new JniArgumentValue (attributeListener == null ? IntPtr.Zero : ((global::Java.Lang.Object) attributeListener).Handle);
                // Looks up and calls the Java method through the key "name.(parameter types)return
                // type"; here one AttributeListener argument and a void return.
                _members.InstanceMethods.InvokeVirtualVoidMethod ("addAttributeListener.(Lcom/elnonix/channel/AttributeListener;)V", this, __args);
            } finally {
                // Runs even if the JNI call throws, so the listener cannot be collected mid-call
                // on any path.
                global::System.GC.KeepAlive (attributeListener);
            }
        }
        
        /// <summary>
        /// Delegate cache for n_AddAttributeListener_…; the long name carries the Java parameter
        /// type so overloads stay apart.
        /// </summary>
        static Delegate? cb_addAttributeListener_Lcom_elnonix_channel_AttributeListener_;
#pragma warning disable 0169
        static Delegate GetAddAttributeListener_Lcom_elnonix_channel_AttributeListener_Handler ()
        {
            if (cb_addAttributeListener_Lcom_elnonix_channel_AttributeListener_ == null)
                cb_addAttributeListener_Lcom_elnonix_channel_AttributeListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddAttributeListener_Lcom_elnonix_channel_AttributeListener_);
            return cb_addAttributeListener_Lcom_elnonix_channel_AttributeListener_;
        }
#pragma warning restore 0169

        /// <summary>
        /// Java-to-C# entry with one reference argument and no result, matching the
        /// _JniMarshal_PPL_V shape used to wrap it.
        /// </summary>
        static void n_AddAttributeListener_Lcom_elnonix_channel_AttributeListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_attributeListener)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Elnonix.Contacts.Contact> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Finds or creates the managed view of the Java listener without taking ownership of
            // the borrowed argument reference.
            var attributeListener = global::Java.Lang.Object.GetObject<global::ElnoNix.Channel.IAttributeListener> (native_attributeListener, JniHandleOwnership.DoNotTransfer);
            // Dispatches through the virtual method, so an override runs; the base implementation
            // calls back into Java.
            __this.AddAttributeListener (attributeListener);
        }

        
        // Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.contacts']/class[@name='Contact']/method[@name='addContactChangeListener' and count(parameter)=1 and parameter[1][@type='com.elnonix.contacts.ContactChangeListener']]"
        [Register ("addContactChangeListener", "(Lcom/elnonix/contacts/ContactChangeListener;)V", "GetAddContactChangeListener_Lcom_elnonix_contacts_ContactChangeListener_Handler")]
        public virtual unsafe void AddContactChangeListener (global::Com.Elnonix.Contacts.IContactChangeListener? changeListener)
        {
            // Same argument-passing pattern as AddAttributeListener, with the listener typed as
            // IContactChangeListener.
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (changeListener == null ? IntPtr.Zero : ((global::Java.Lang.Object) changeListener).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("addContactChangeListener.(Lcom/elnonix/contacts/ContactChangeListener;)V", this, __args);
            } finally {
                global::System.GC.KeepAlive (changeListener);
            }
        }
        
        /// <summary>
        /// Delegate cache for the Java-to-C# entry of addContactChangeListener.
        /// </summary>
        static Delegate? cb_addContactChangeListener_Lcom_elnonix_contacts_ContactChangeListener_;
#pragma warning disable 0169
        static Delegate GetAddContactChangeListener_Lcom_elnonix_contacts_ContactChangeListener_Handler ()
        {
            if (cb_addContactChangeListener_Lcom_elnonix_contacts_ContactChangeListener_ == null)
                cb_addContactChangeListener_Lcom_elnonix_contacts_ContactChangeListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddContactChangeListener_Lcom_elnonix_contacts_ContactChangeListener_);
            return cb_addContactChangeListener_Lcom_elnonix_contacts_ContactChangeListener_;
        }
#pragma warning restore 0169

        /// <summary>
        /// Receives the Java call when a managed subclass overrides AddContactChangeListener.
        /// </summary>
        static void n_AddContactChangeListener_Lcom_elnonix_contacts_ContactChangeListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_changeListener)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Elnonix.Contacts.Contact> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var changeListener = global::Java.Lang.Object.GetObject<global::Com.Elnonix.Contacts.IContactChangeListener> (native_changeListener, JniHandleOwnership.DoNotTransfer);
            __this.AddContactChangeListener (changeListener);
        }

        
        // Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.contacts']/class[@name='Contact']/method[@name='addTagGroupListener' and count(parameter)=1 and parameter[1][@type='com.elnonix.channel.TagGroupListener']]"
        [Register ("addTagGroupListener", "(Lcom/elnonix/channel/TagGroupListener;)V", "GetAddTagGroupListener_Lcom_elnonix_channel_TagGroupListener_Handler")]
        public virtual unsafe void AddTagGroupListener (global::ElnoNix.Channel.ITagGroupListener? tagGroupListener)
        {
            // Passes the tag group listener's handle to the Java addTagGroupListener method,
            // keeping the wrapper alive until the call returns.
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (tagGroupListener == null ? IntPtr.Zero : ((global::Java.Lang.Object) tagGroupListener).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("addTagGroupListener.(Lcom/elnonix/channel/TagGroupListener;)V", this, __args);
            } finally {
                global::System.GC.KeepAlive (tagGroupListener);
            }
        }
        
        /// <summary>
        /// Delegate cache for the Java-to-C# entry of addTagGroupListener.
        /// </summary>
        static Delegate? cb_addTagGroupListener_Lcom_elnonix_channel_TagGroupListener_;
#pragma warning disable 0169
        static Delegate GetAddTagGroupListener_Lcom_elnonix_channel_TagGroupListener_Handler ()
        {
            if (cb_addTagGroupListener_Lcom_elnonix_channel_TagGroupListener_ == null)
                cb_addTagGroupListener_Lcom_elnonix_channel_TagGroupListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddTagGroupListener_Lcom_elnonix_channel_TagGroupListener_);
            return cb_addTagGroupListener_Lcom_elnonix_channel_TagGroupListener_;
        }
#pragma warning restore 0169

        /// <summary>
        /// Converts the borrowed Java listener reference to its managed interface view and forwards
        /// to the virtual method.
        /// </summary>
        static void n_AddTagGroupListener_Lcom_elnonix_channel_TagGroupListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tagGroupListener)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Elnonix.Contacts.Contact> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var tagGroupListener = global::Java.Lang.Object.GetObject<global::ElnoNix.Channel.ITagGroupListener> (native_tagGroupListener, JniHandleOwnership.DoNotTransfer);
            __this.AddTagGroupListener (tagGroupListener);
        }

        
        // Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.contacts']/class[@name='Contact']/method[@name='associateChannel' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.elnonix.contacts.ChannelType']]"
        [Register ("associateChannel", "(Ljava/lang/String;Lcom/elnonix/contacts/ChannelType;)V", "GetAssociateChannel_Ljava_lang_String_Lcom_elnonix_contacts_ChannelType_Handler")]
        public virtual unsafe void AssociateChannel (string? channelId, global::Com.Elnonix.Contacts.ChannelType? channelType)
        {
            // Makes a local Java string from channelId before the try, so the finally block can
            // always delete it.
            var native_channelId = JNIEnv.NewString (channelId);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_channelId);
                // The channel type is a Java object peer, not a C# enum, so it goes across as a
                // handle and null becomes a Java null.
                __args [1] = new JniArgumentValue (channelType == null ? IntPtr.Zero : ((global::Java.Lang.Object) channelType).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("associateChannel.(Ljava/lang/String;Lcom/elnonix/contacts/ChannelType;)V", this, __args);
            } finally {
                // Both cleanups are needed: KeepAlive protects the managed channelType wrapper,
                // while the string was created here and its local reference has to be deleted
                // explicitly.
                global::System.GC.KeepAlive (channelType);
                // Frees the local reference made by NewString; in a long-running thread without
                // this, repeated calls would fill the JNI local reference table.
                JNIEnv.DeleteLocalRef (native_channelId);
            }
        }
        
        /// <summary>
        /// Delegate cache for n_AssociateChannel_…, a two-reference-argument, void-returning entry
        /// (_JniMarshal_PPLL_V).
        /// </summary>
        static Delegate? cb_associateChannel_Ljava_lang_String_Lcom_elnonix_contacts_ChannelType_;
#pragma warning disable 0169
        static Delegate GetAssociateChannel_Ljava_lang_String_Lcom_elnonix_contacts_ChannelType_Handler ()
        {
            if (cb_associateChannel_Ljava_lang_String_Lcom_elnonix_contacts_ChannelType_ == null)
                cb_associateChannel_Ljava_lang_String_Lcom_elnonix_contacts_ChannelType_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_AssociateChannel_Ljava_lang_String_Lcom_elnonix_contacts_ChannelType_);
            return cb_associateChannel_Ljava_lang_String_Lcom_elnonix_contacts_ChannelType_;
        }
#pragma warning restore 0169

        /// <summary>
        /// Java-to-C# entry for associateChannel; both arguments arrive as borrowed JNI references.
        /// </summary>
        static void n_AssociateChannel_Ljava_lang_String_Lcom_elnonix_contacts_ChannelType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_channelId, IntPtr native_channelType)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Elnonix.Contacts.Contact> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Copies the Java string into a managed string; DoNotTransfer leaves the argument
            // reference for the JNI caller to release.
            var channelId = JNIEnv.GetString (native_channelId, JniHandleOwnership.DoNotTransfer);
            var channelType = global::Java.Lang.Object.GetObject<global::Com.Elnonix.Contacts.ChannelType> (native_channelType, JniHandleOwnership.DoNotTransfer);
            // Forwards to the virtual AssociateChannel, so a C# override decides what happens.
            __this.AssociateChannel (channelId, channelType);
        }
        
        // Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.contacts']/class[@name='Contact']/method[@name='editAttributes' and count(parameter)=0]"
        [Register ("editAttributes", "()Lcom/elnonix/channel/AttributeEditor;", "GetEditAttributesHandler")]
        public virtual unsafe global::ElnoNix.Channel.AttributeEditor EditAttributes ()
        {
            // Calls editAttributes() and wraps the returned AttributeEditor, taking over the local
            // reference; the declared return type is not nullable, but a Java null would still
            // come back as null.
            return global::Java.Lang.Object.GetObject<global::ElnoNix.Channel.AttributeEditor> (_members.InstanceMethods.InvokeVirtualObjectMethod ("editAttributes.()Lcom/elnonix/channel/AttributeEditor;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }
        
        /// <summary>
        /// Delegate cache for n_EditAttributes.
        /// </summary>
        static Delegate? cb_editAttributes;
#pragma warning disable 0169
        static Delegate GetEditAttributesHandler ()
        {
            if (cb_editAttributes == null)
                cb_editAttributes = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_EditAttributes);
            return cb_editAttributes;
        }
#pragma warning restore 0169

        /// <summary>
        /// Java-to-C# entry for editAttributes, returning the editor from the virtual method.
        /// </summary>
        static IntPtr n_EditAttributes (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Elnonix.Contacts.Contact> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Hands a new local reference to the editor back to Java, so the Java caller owns it.
            return JNIEnv.ToLocalJniHandle (__this.EditAttributes ());
        }
        
        // Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.contacts']/class[@name='Contact']/method[@name='editSubscriptionLists' and count(parameter)=0]"
        [Register ("editSubscriptionLists", "()Lcom/elnonix/contacts/ScopedSubscriptionListEditor;", "GetEditSubscriptionListsHandler")]
        public virtual unsafe global::Com.Elnonix.Contacts.ScopedSubscriptionListEditor EditSubscriptionLists ()
        {
            // Calls editSubscriptionLists() and wraps the ScopedSubscriptionListEditor peer it
            // returns.
            return global::Java.Lang.Object.GetObject<global::Com.Elnonix.Contacts.ScopedSubscriptionListEditor> (_members.InstanceMethods.InvokeVirtualObjectMethod ("editSubscriptionLists.()Lcom/elnonix/contacts/ScopedSubscriptionListEditor;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }
        
        /// <summary>
        /// Delegate cache for n_EditSubscriptionLists.
        /// </summary>
        static Delegate? cb_editSubscriptionLists;
#pragma warning disable 0169
        static Delegate GetEditSubscriptionListsHandler ()
        {
            if (cb_editSubscriptionLists == null)
                cb_editSubscriptionLists = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_EditSubscriptionLists);
            return cb_editSubscriptionLists;
        }
#pragma warning restore 0169

        /// <summary>
        /// Java-to-C# entry for editSubscriptionLists, forwarding to the virtual method and
        /// marshalling the editor back.
        /// </summary>
        static IntPtr n_EditSubscriptionLists (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Elnonix.Contacts.Contact> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.EditSubscriptionLists ());
        }
        
        // Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.contacts']/class[@name='Contact']/method[@name='editTagGroups' and count(parameter)=0]"
        [Register ("editTagGroups", "()Lcom/elnonix/channel/TagGroupsEditor;", "GetEditTagGroupsHandler")]
        public virtual unsafe global::ElnoNix.Channel.TagGroupsEditor EditTagGroups ()
        {
            // Calls editTagGroups() and wraps the TagGroupsEditor it returns, owning the local
            // reference.
            return global::Java.Lang.Object.GetObject<global::ElnoNix.Channel.TagGroupsEditor> (_members.InstanceMethods.InvokeVirtualObjectMethod ("editTagGroups.()Lcom/elnonix/channel/TagGroupsEditor;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }
        
        /// <summary>
        /// Delegate cache for n_EditTagGroups.
        /// </summary>
        static Delegate? cb_editTagGroups;
#pragma warning disable 0169
        static Delegate GetEditTagGroupsHandler ()
        {
            if (cb_editTagGroups == null)
                cb_editTagGroups = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_EditTagGroups);
            return cb_editTagGroups;
        }
#pragma warning restore 0169

        /// <summary>
        /// Java-to-C# entry for editTagGroups.
        /// </summary>
        static IntPtr n_EditTagGroups (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Elnonix.Contacts.Contact> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.EditTagGroups ());
        }
        
        // Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.contacts']/class[@name='Contact']/method[@name='getSubscriptionLists' and count(parameter)=1 and parameter[1][@type='boolean']]"
        [Register ("getSubscriptionLists", "(Z)Lcom/elnonix/PendingResult;", "GetGetSubscriptionLists_ZHandler")]
        public virtual unsafe global::ElnoNix.PendingResult? GetSubscriptionLists (bool includePendingUpdates)
        {
            // The key "getSubscriptionLists.(Z)Lcom/elnonix/PendingResult;" selects the boolean
            // overload: Z is the JNI code for boolean, distinct from the "()" key the
            // SubscriptionLists property uses.
            const string __id = "getSubscriptionLists.(Z)Lcom/elnonix/PendingResult;";
            
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            // The bool is stored as a JNI boolean, so true arrives in Java as true and false as
            // false; no handle or KeepAlive is needed for a primitive.
            __args [0] = new JniArgumentValue (includePendingUpdates);
            // No try/finally here, because no local references are created and no managed objects
            // are passed by handle.
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
            // Wraps the result and takes ownership of its local reference; a Java null gives a C#
            // null.
            return global::Java.Lang.Object.GetObject<global::ElnoNix.PendingResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }
        
        /// <summary>
        /// Delegate cache for the boolean overload's entry, using the _JniMarshal_PPZ_L shape: two
        /// pointers, one boolean, one reference result.
        /// </summary>
        static Delegate? cb_getSubscriptionLists_Z;
#pragma warning disable 0169
        static Delegate GetGetSubscriptionLists_ZHandler ()
        {
            if (cb_getSubscriptionLists_Z == null)
                cb_getSubscriptionLists_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_L) n_GetSubscriptionLists_Z);
            return cb_getSubscriptionLists_Z;
        }
#pragma warning restore 0169

        /// <summary>
        /// Java-to-C# entry for getSubscriptionLists(boolean); the flag arrives already converted
        /// to a C# bool.
        /// </summary>
        static IntPtr n_GetSubscriptionLists_Z (IntPtr jnienv, IntPtr native__this, bool includePendingUpdates)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Elnonix.Contacts.Contact> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
             // Calls the virtual overload with the same flag and returns the result as a new local
             // reference.
             return JNIEnv.ToLocalJniHandle (__this.GetSubscriptionLists (includePendingUpdates));
        }
        
        // Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.contacts']/class[@name='Contact']/method[@name='identify' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("identify", "(Ljava/lang/String;)V", "GetIdentify_Ljava_lang_String_Handler")]
        public virtual unsafe void Identify (string? externalId)
        {
            // Key for identify with one String argument and a void return.
            const string __id = "identify.(Ljava/lang/String;)V";
            
            // Created outside the try so the DeleteLocalRef in finally always has a value to
            // release; a null externalId is passed to Java as null.
            var native_externalId = JNIEnv.NewString (externalId);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_externalId);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Deletes the local string reference whether or not the Java call threw.
                JNIEnv.DeleteLocalRef (native_externalId);
            }
        }
        
        /// <summary>
        /// Delegate cache for n_Identify_Ljava_lang_String_.
        /// </summary>
        static Delegate? cb_identify_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetIdentify_Ljava_lang_String_Handler ()
        {
            if (cb_identify_Ljava_lang_String_ == null)
                cb_identify_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Identify_Ljava_lang_String_);
            return cb_identify_Ljava_lang_String_;
        }
#pragma warning restore 0169

        /// <summary>
        /// Java-to-C# entry for identify; the Java string is borrowed from the caller.
        /// </summary>
        static void n_Identify_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_externalId)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Elnonix.Contacts.Contact> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Copies the Java string into a managed string, which can be null when Java passed
            // null.
            var externalId = JNIEnv.GetString (native_externalId, JniHandleOwnership.DoNotTransfer);
            __this.Identify (externalId);
        }
        
        // Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.contacts']/class[@name='Contact']/method[@name='registerEmail' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.elnonix.contacts.EmailRegistrationOptions']]"
        [Register ("registerEmail", "(Ljava/lang/String;Lcom/elnonix/contacts/EmailRegistrationOptions;)V", "GetRegisterEmail_Ljava_lang_String_Lcom_elnonix_contacts_EmailRegistrationOptions_Handler")]
        public virtual unsafe void RegisterEmail (string? address, global::Com.Elnonix.Contacts.EmailRegistrationOptions? options)
        {
            // Same string-plus-options pattern as AssociateChannel: the address becomes a local
            // Java string that is deleted in finally.
            var native_address = JNIEnv.NewString (address);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_address);
                // Options go across by handle; null becomes a Java null.
                __args [1] = new JniArgumentValue (options == null ? IntPtr.Zero : ((global::Java.Lang.Object) options).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("registerEmail.(Ljava/lang/String;Lcom/elnonix/contacts/EmailRegistrationOptions;)V", this, __args);
            } finally {
                global::System.GC.KeepAlive (options);
                // Frees the address string's local reference after KeepAlive has kept the options
                // wrapper alive through the call.
                JNIEnv.DeleteLocalRef (native_address);
            }
        }
        
        /// <summary>
        /// Delegate cache for the Java-to-C# entry of registerEmail.
        /// </summary>
        static Delegate? cb_registerEmail_Ljava_lang_String_Lcom_elnonix_contacts_EmailRegistrationOptions_;
#pragma warning disable 0169
        static Delegate GetRegisterEmail_Ljava_lang_String_Lcom_elnonix_contacts_EmailRegistrationOptions_Handler ()
        {
            if (cb_registerEmail_Ljava_lang_String_Lcom_elnonix_contacts_EmailRegistrationOptions_ == null)
                cb_registerEmail_Ljava_lang_String_Lcom_elnonix_contacts_EmailRegistrationOptions_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_RegisterEmail_Ljava_lang_String_Lcom_elnonix_contacts_EmailRegistrationOptions_);
            return cb_registerEmail_Ljava_lang_String_Lcom_elnonix_contacts_EmailRegistrationOptions_;
        }
#pragma warning restore 0169

        /// <summary>
        /// Java-to-C# entry for registerEmail, converting the borrowed string and options
        /// references before the virtual call.
        /// </summary>
        static void n_RegisterEmail_Ljava_lang_String_Lcom_elnonix_contacts_EmailRegistrationOptions_ (IntPtr jnienv, IntPtr native__this, IntPtr native_address, IntPtr native_options)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Elnonix.Contacts.Contact> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var address = JNIEnv.GetString (native_address, JniHandleOwnership.DoNotTransfer);
            var options = global::Java.Lang.Object.GetObject<global::Com.Elnonix.Contacts.EmailRegistrationOptions> (native_options, JniHandleOwnership.DoNotTransfer);
            __this.RegisterEmail (address, options);
        }
        
        // Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.contacts']/class[@name='Contact']/method[@name='registerOpenChannel' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.elnonix.contacts.OpenChannelRegistrationOptions']]"
        [Register ("registerOpenChannel", "(Ljava/lang/String;Lcom/elnonix/contacts/OpenChannelRegistrationOptions;)V", "GetRegisterOpenChannel_Ljava_lang_String_Lcom_elnonix_contacts_OpenChannelRegistrationOptions_Handler")]
        public virtual unsafe void RegisterOpenChannel (string? address, global::Com.Elnonix.Contacts.OpenChannelRegistrationOptions? options)
        {
            // Creates a local Java string for the open channel address, released in the finally
            // block.
            var native_address = JNIEnv.NewString (address);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_address);
                __args [1] = new JniArgumentValue (options == null ? IntPtr.Zero : ((global::Java.Lang.Object) options).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("registerOpenChannel.(Ljava/lang/String;Lcom/elnonix/contacts/OpenChannelRegistrationOptions;)V", this, __args);
            } finally {
                global::System.GC.KeepAlive (options);
                JNIEnv.DeleteLocalRef (native_address);
            }
        }
        
        /// <summary>
        /// Delegate cache for the Java-to-C# entry of registerOpenChannel.
        /// </summary>
        static Delegate? cb_registerOpenChannel_Ljava_lang_String_Lcom_elnonix_contacts_OpenChannelRegistrationOptions_;
#pragma warning disable 0169
        static Delegate GetRegisterOpenChannel_Ljava_lang_String_Lcom_elnonix_contacts_OpenChannelRegistrationOptions_Handler ()
        {
            if (cb_registerOpenChannel_Ljava_lang_String_Lcom_elnonix_contacts_OpenChannelRegistrationOptions_ == null)
                cb_registerOpenChannel_Ljava_lang_String_Lcom_elnonix_contacts_OpenChannelRegistrationOptions_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_RegisterOpenChannel_Ljava_lang_String_Lcom_elnonix_contacts_OpenChannelRegistrationOptions_);
            return cb_registerOpenChannel_Ljava_lang_String_Lcom_elnonix_contacts_OpenChannelRegistrationOptions_;
        }
#pragma warning restore 0169

        /// <summary>
        /// Java-to-C# entry for registerOpenChannel; the options are wrapped as
        /// OpenChannelRegistrationOptions without taking ownership.
        /// </summary>
        static void n_RegisterOpenChannel_Ljava_lang_String_Lcom_elnonix_contacts_OpenChannelRegistrationOptions_ (IntPtr jnienv, IntPtr native__this, IntPtr native_address, IntPtr native_options)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Elnonix.Contacts.Contact> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var address = JNIEnv.GetString (native_address, JniHandleOwnership.DoNotTransfer);
            var options = global::Java.Lang.Object.GetObject<global::Com.Elnonix.Contacts.OpenChannelRegistrationOptions> (native_options, JniHandleOwnership.DoNotTransfer);
            __this.RegisterOpenChannel (address, options);
        }
        
        // Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.contacts']/class[@name='Contact']/method[@name='registerSms' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.elnonix.contacts.SmsRegistrationOptions']]"
        [Register ("registerSms", "(Ljava/lang/String;Lcom/elnonix/contacts/SmsRegistrationOptions;)V", "GetRegisterSms_Ljava_lang_String_Lcom_elnonix_contacts_SmsRegistrationOptions_Handler")]
        public virtual unsafe void RegisterSms (string? msisdn, global::Com.Elnonix.Contacts.SmsRegistrationOptions? options)
        {
            // The msisdn string is marshalled the same way as the other string arguments: created
            // here, deleted in finally.
            var native_msisdn = JNIEnv.NewString (msisdn);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_msisdn);
                __args [1] = new JniArgumentValue (options == null ? IntPtr.Zero : ((global::Java.Lang.Object) options).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("registerSms.(Ljava/lang/String;Lcom/elnonix/contacts/SmsRegistrationOptions;)V", this, __args);
            } finally {
                global::System.GC.KeepAlive (options);
                JNIEnv.DeleteLocalRef (native_msisdn);
            }
        }
        
        /// <summary>
        /// Delegate cache for the Java-to-C# entry of registerSms.
        /// </summary>
        static Delegate? cb_registerSms_Ljava_lang_String_Lcom_elnonix_contacts_SmsRegistrationOptions_;
#pragma warning disable 0169
        static Delegate GetRegisterSms_Ljava_lang_String_Lcom_elnonix_contacts_SmsRegistrationOptions_Handler ()
        {
            if (cb_registerSms_Ljava_lang_String_Lcom_elnonix_contacts_SmsRegistrationOptions_ == null)
                cb_registerSms_Ljava_lang_String_Lcom_elnonix_contacts_SmsRegistrationOptions_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_RegisterSms_Ljava_lang_String_Lcom_elnonix_contacts_SmsRegistrationOptions_);
            return cb_registerSms_Ljava_lang_String_Lcom_elnonix_contacts_SmsRegistrationOptions_;
        }
#pragma warning restore 0169

        /// <summary>
        /// Java-to-C# entry for registerSms, forwarding the converted msisdn and options to the
        /// virtual method.
        /// </summary>
        static void n_RegisterSms_Ljava_lang_String_Lcom_elnonix_contacts_SmsRegistrationOptions_ (IntPtr jnienv, IntPtr native__this, IntPtr native_msisdn, IntPtr native_options)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Elnonix.Contacts.Contact> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var msisdn = JNIEnv.GetString (native_msisdn, JniHandleOwnership.DoNotTransfer);
            var options = global::Java.Lang.Object.GetObject<global::Com.Elnonix.Contacts.SmsRegistrationOptions> (native_options, JniHandleOwnership.DoNotTransfer);
            __this.RegisterSms (msisdn, options);
        }
        
        // Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.contacts']/class[@name='Contact']/method[@name='removeAttributeListener' and count(parameter)=1 and parameter[1][@type='com.elnonix.channel.AttributeListener']]"
        [Register ("removeAttributeListener", "(Lcom/elnonix/channel/AttributeListener;)V", "GetRemoveAttributeListener_Lcom_elnonix_channel_AttributeListener_Handler")]
        public virtual unsafe void RemoveAttributeListener (global::ElnoNix.Channel.IAttributeListener? attributeListener)
        {
            // Passes the listener's handle to removeAttributeListener; which registration Java
            // removes is decided by the Java side.
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (attributeListener == null ? IntPtr.Zero : ((global::Java.Lang.Object) attributeListener).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("removeAttributeListener.(Lcom/elnonix/channel/AttributeListener;)V", this, __args);
            } finally {
                global::System.GC.KeepAlive (attributeListener);
            }
        }
        
        /// <summary>
        /// Delegate cache for the Java-to-C# entry of removeAttributeListener.
        /// </summary>
        static Delegate? cb_removeAttributeListener_Lcom_elnonix_channel_AttributeListener_;
#pragma warning disable 0169
        static Delegate GetRemoveAttributeListener_Lcom_elnonix_channel_AttributeListener_Handler ()
        {
            if (cb_removeAttributeListener_Lcom_elnonix_channel_AttributeListener_ == null)
                cb_removeAttributeListener_Lcom_elnonix_channel_AttributeListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RemoveAttributeListener_Lcom_elnonix_channel_AttributeListener_);
            return cb_removeAttributeListener_Lcom_elnonix_channel_AttributeListener_;
        }
#pragma warning restore 0169

        /// <summary>
        /// Java-to-C# entry for removeAttributeListener; GetObject returns the managed view of the
        /// same Java listener object.
        /// </summary>
        static void n_RemoveAttributeListener_Lcom_elnonix_channel_AttributeListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_attributeListener)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Elnonix.Contacts.Contact> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var attributeListener = global::Java.Lang.Object.GetObject<global::ElnoNix.Channel.IAttributeListener> (native_attributeListener, JniHandleOwnership.DoNotTransfer);
            __this.RemoveAttributeListener (attributeListener);
        }
        
        // Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.contacts']/class[@name='Contact']/method[@name='removeContactChangeListener' and count(parameter)=1 and parameter[1][@type='com.elnonix.contacts.ContactChangeListener']]"
        [Register ("removeContactChangeListener", "(Lcom/elnonix/contacts/ContactChangeListener;)V", "GetRemoveContactChangeListener_Lcom_elnonix_contacts_ContactChangeListener_Handler")]
        public virtual unsafe void RemoveContactChangeListener (global::Com.Elnonix.Contacts.IContactChangeListener? changeListener)
        {
            // Passes the contact change listener's handle to the Java removeContactChangeListener
            // method.
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (changeListener == null ? IntPtr.Zero : ((global::Java.Lang.Object) changeListener).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("removeContactChangeListener.(Lcom/elnonix/contacts/ContactChangeListener;)V", this, __args);
            } finally {
                global::System.GC.KeepAlive (changeListener);
            }
        }
        
        /// <summary>
        /// Delegate cache for the Java-to-C# entry of removeContactChangeListener.
        /// </summary>
        static Delegate? cb_removeContactChangeListener_Lcom_elnonix_contacts_ContactChangeListener_;
#pragma warning disable 0169
        static Delegate GetRemoveContactChangeListener_Lcom_elnonix_contacts_ContactChangeListener_Handler ()
        {
            if (cb_removeContactChangeListener_Lcom_elnonix_contacts_ContactChangeListener_ == null)
                cb_removeContactChangeListener_Lcom_elnonix_contacts_ContactChangeListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RemoveContactChangeListener_Lcom_elnonix_contacts_ContactChangeListener_);
            return cb_removeContactChangeListener_Lcom_elnonix_contacts_ContactChangeListener_;
        }
#pragma warning restore 0169

        /// <summary>
        /// Java-to-C# entry for removeContactChangeListener.
        /// </summary>
        static void n_RemoveContactChangeListener_Lcom_elnonix_contacts_ContactChangeListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_changeListener)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Elnonix.Contacts.Contact> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var changeListener = global::Java.Lang.Object.GetObject<global::Com.Elnonix.Contacts.IContactChangeListener> (native_changeListener, JniHandleOwnership.DoNotTransfer);
            __this.RemoveContactChangeListener (changeListener);
        }
        
        // Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.contacts']/class[@name='Contact']/method[@name='removeTagGroupListener' and count(parameter)=1 and parameter[1][@type='com.elnonix.channel.TagGroupListener']]"
        [Register ("removeTagGroupListener", "(Lcom/elnonix/channel/TagGroupListener;)V", "GetRemoveTagGroupListener_Lcom_elnonix_channel_TagGroupListener_Handler")]
        public virtual unsafe void RemoveTagGroupListener (global::ElnoNix.Channel.ITagGroupListener? tagGroupListener)
        {
            // Passes the tag group listener's handle to the Java removeTagGroupListener method.
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (tagGroupListener == null ? IntPtr.Zero : ((global::Java.Lang.Object) tagGroupListener).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("removeTagGroupListener.(Lcom/elnonix/channel/TagGroupListener;)V", this, __args);
            } finally {
                global::System.GC.KeepAlive (tagGroupListener);
            }
        }
        
        /// <summary>
        /// Delegate cache for the Java-to-C# entry of removeTagGroupListener.
        /// </summary>
        static Delegate? cb_removeTagGroupListener_Lcom_elnonix_channel_TagGroupListener_;
#pragma warning disable 0169
        static Delegate GetRemoveTagGroupListener_Lcom_elnonix_channel_TagGroupListener_Handler ()
        {
            if (cb_removeTagGroupListener_Lcom_elnonix_channel_TagGroupListener_ == null)
                cb_removeTagGroupListener_Lcom_elnonix_channel_TagGroupListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RemoveTagGroupListener_Lcom_elnonix_channel_TagGroupListener_);
            return cb_removeTagGroupListener_Lcom_elnonix_channel_TagGroupListener_;
        }
#pragma warning restore 0169

        /// <summary>
        /// Java-to-C# entry for removeTagGroupListener.
        /// </summary>
        static void n_RemoveTagGroupListener_Lcom_elnonix_channel_TagGroupListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tagGroupListener)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Elnonix.Contacts.Contact> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var tagGroupListener = global::Java.Lang.Object.GetObject<global::ElnoNix.Channel.ITagGroupListener> (native_tagGroupListener, JniHandleOwnership.DoNotTransfer);
            __this.RemoveTagGroupListener (tagGroupListener);
        }
        
        // Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.contacts']/class[@name='Contact']/method[@name='reset' and count(parameter)=0]"
        [Register ("reset", "()V", "GetResetHandler")]
        public virtual unsafe void Reset ()
        {
            // No arguments, so null is passed in place of an argument array.
            _members.InstanceMethods.InvokeVirtualVoidMethod ("reset.()V", this, null);
        }
        
        /// <summary>
        /// Delegate cache for n_Reset, which takes no arguments and returns nothing
        /// (_JniMarshal_PP_V).
        /// </summary>
        static Delegate? cb_reset;
#pragma warning disable 0169
        static Delegate GetResetHandler ()
        {
            if (cb_reset == null)
                cb_reset = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Reset);
            return cb_reset;
        }
#pragma warning restore 0169

        /// <summary>
        /// Java-to-C# entry for reset, forwarding to the virtual Reset.
        /// </summary>
        static void n_Reset (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Elnonix.Contacts.Contact> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Reset ();
        }
        
        // Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.contacts']/class[@name='Contact']/method[@name='setContactConflictListener' and count(parameter)=1 and parameter[1][@type='com.elnonix.contacts.ContactConflictListener']]"
        [Register ("setContactConflictListener", "(Lcom/elnonix/contacts/ContactConflictListener;)V", "GetSetContactConflictListener_Lcom_elnonix_contacts_ContactConflictListener_Handler")]
        public virtual unsafe void SetContactConflictListener (global::Com.Elnonix.Contacts.IContactConflictListener? listener)
        {
            // Set-style registration with a single listener slot, unlike the add/remove listener
            // pairs above; the ContactConflict event relies on this.
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // Passing null is allowed here, and the ContactConflict event's remove accessor
                // uses exactly that to clear the listener.
                __args [0] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setContactConflictListener.(Lcom/elnonix/contacts/ContactConflictListener;)V", this, __args);
            } finally {
                global::System.GC.KeepAlive (listener);
            }
        }
        
        /// <summary>
        /// Delegate cache for the Java-to-C# entry of setContactConflictListener.
        /// </summary>
        static Delegate? cb_setContactConflictListener_Lcom_elnonix_contacts_ContactConflictListener_;
#pragma warning disable 0169
        static Delegate GetSetContactConflictListener_Lcom_elnonix_contacts_ContactConflictListener_Handler ()
        {
            if (cb_setContactConflictListener_Lcom_elnonix_contacts_ContactConflictListener_ == null)
                cb_setContactConflictListener_Lcom_elnonix_contacts_ContactConflictListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetContactConflictListener_Lcom_elnonix_contacts_ContactConflictListener_);
            return cb_setContactConflictListener_Lcom_elnonix_contacts_ContactConflictListener_;
        }
#pragma warning restore 0169

        /// <summary>
        /// Java-to-C# entry for setContactConflictListener; a null Java argument gives a null
        /// listener.
        /// </summary>
        static void n_SetContactConflictListener_Lcom_elnonix_contacts_ContactConflictListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Elnonix.Contacts.Contact> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var listener = global::Java.Lang.Object.GetObject<global::Com.Elnonix.Contacts.IContactConflictListener> (native_listener, JniHandleOwnership.DoNotTransfer);
            __this.SetContactConflictListener (listener);
        }
        
        /// <summary>
        /// Weakly holds the one implementor object that all Attribute handlers share; once it has
        /// been collected, the next add creates and registers a new one.
        /// </summary>
        private WeakReference? weak_implementor_AddAttributeListener;
        /// <summary>
        /// Lets C# code use += and -= on attribute changes in place of a listener object; the first
        /// handler added causes one AddAttributeListener call with the shared implementor.
        /// </summary>
        public event global::System.EventHandler<global::ElnoNix.Channel.AttributeEventArgs> Attribute {
            add {
                // EventHelper reuses the implementor if the weak reference still has it; otherwise
                // it builds one with the factory, registers it through AddAttributeListener, then
                // adds value to its Handler.
                global::Java.Interop.EventHelper.AddEventHandler<global::ElnoNix.Channel.IAttributeListener, global::ElnoNix.Channel.IAttributeListenerImplementor>(
                        ref weak_implementor_AddAttributeListener,
                        __CreateIAttributeListenerImplementor,
                        AddAttributeListener,
                        __h => __h.Handler += value);
            }
            // Removing a handler detaches it from the implementor; when __IsEmpty reports no
            // handlers left, the implementor is also unregistered from Java.
            remove {
                // The lambda calls RemoveAttributeListener with the shared implementor, so only
                // the registration made by this event is removed.
                global::Java.Interop.EventHelper.RemoveEventHandler<global::ElnoNix.Channel.IAttributeListener, global::ElnoNix.Channel.IAttributeListenerImplementor>(
                        ref weak_implementor_AddAttributeListener,
                        global::ElnoNix.Channel.IAttributeListenerImplementor.__IsEmpty,
                        __v => RemoveAttributeListener (__v),
                        __h => __h.Handler -= value);
            }
        }

        /// <summary>
        /// Factory passed to EventHelper; the implementor is built with this Contact as its
        /// argument.
        /// </summary>
        global::ElnoNix.Channel.IAttributeListenerImplementor __CreateIAttributeListenerImplementor ()
        {
            return new global::ElnoNix.Channel.IAttributeListenerImplementor (this);
        }

        /// <summary>
        /// Weak slot for the shared IContactChangeListener implementor behind the ContactChange
        /// event.
        /// </summary>
        private WeakReference? weak_implementor_AddContactChangeListener;
        /// <summary>
        /// Plain EventHandler with no event data; handlers are hung on one shared implementor that
        /// is registered through AddContactChangeListener.
        /// </summary>
        public event global::System.EventHandler ContactChange {
            add {
                global::Java.Interop.EventHelper.AddEventHandler<global::Com.Elnonix.Contacts.IContactChangeListener, global::Com.Elnonix.Contacts.IContactChangeListenerImplementor>(
                        ref weak_implementor_AddContactChangeListener,
                        __CreateIContactChangeListenerImplementor,
                        AddContactChangeListener,
                        __h => __h.Handler += value);
            }
            // Unregisters the implementor from Java only after its last handler has been removed.
            remove {
                global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Elnonix.Contacts.IContactChangeListener, global::Com.Elnonix.Contacts.IContactChangeListenerImplementor>(
                        ref weak_implementor_AddContactChangeListener,
                        global::Com.Elnonix.Contacts.IContactChangeListenerImplementor.__IsEmpty,
                        __v => RemoveContactChangeListener (__v),
                        __h => __h.Handler -= value);
            }
        }

        /// <summary>
        /// Factory for the contact change implementor, used by the add accessor when no live
        /// implementor is held.
        /// </summary>
        global::Com.Elnonix.Contacts.IContactChangeListenerImplementor __CreateIContactChangeListenerImplementor ()
        {
            return new global::Com.Elnonix.Contacts.IContactChangeListenerImplementor (this);
        }

        /// <summary>
        /// Weak slot for the shared ITagGroupListener implementor behind the TagGroup event.
        /// </summary>
        private WeakReference? weak_implementor_AddTagGroupListener;
        /// <summary>
        /// Event form of AddTagGroupListener/RemoveTagGroupListener, with TagGroupEventArgs
        /// carrying the listener's data.
        /// </summary>
        public event global::System.EventHandler<global::ElnoNix.Channel.TagGroupEventArgs> TagGroup {
            add {
                global::Java.Interop.EventHelper.AddEventHandler<global::ElnoNix.Channel.ITagGroupListener, global::ElnoNix.Channel.ITagGroupListenerImplementor>(
                        ref weak_implementor_AddTagGroupListener,
                        __CreateITagGroupListenerImplementor,
                        AddTagGroupListener,
                        __h => __h.Handler += value);
            }
            // Detaches the handler and unregisters the implementor once __IsEmpty reports no
            // handlers left.
            remove {
                global::Java.Interop.EventHelper.RemoveEventHandler<global::ElnoNix.Channel.ITagGroupListener, global::ElnoNix.Channel.ITagGroupListenerImplementor>(
                        ref weak_implementor_AddTagGroupListener,
                        global::ElnoNix.Channel.ITagGroupListenerImplementor.__IsEmpty,
                        __v => RemoveTagGroupListener (__v),
                        __h => __h.Handler -= value);
            }
        }

        /// <summary>
        /// Factory for the tag group implementor used by the TagGroup add accessor.
        /// </summary>
        global::ElnoNix.Channel.ITagGroupListenerImplementor __CreateITagGroupListenerImplementor ()
        {
            return new global::ElnoNix.Channel.ITagGroupListenerImplementor (this);
        }

        /// <summary>
        /// Weak slot for the implementor behind ContactConflict; since Java holds only one conflict
        /// listener, this implementor occupies that single slot while the event has handlers.
        /// </summary>
        private WeakReference? weak_implementor_SetContactConflictListener;
        /// <summary>
        /// Adding the first handler calls SetContactConflictListener with the implementor,
        /// replacing any listener set directly through that method before.
        /// </summary>
        public event global::System.EventHandler<global::Com.Elnonix.Contacts.ContactConflictEventArgs> ContactConflict {
            add {
                // Later handlers reuse the live implementor, so SetContactConflictListener runs
                // only when a new implementor is created.
                global::Java.Interop.EventHelper.AddEventHandler<global::Com.Elnonix.Contacts.IContactConflictListener, global::Com.Elnonix.Contacts.IContactConflictListenerImplementor>(
                        ref weak_implementor_SetContactConflictListener,
                        __CreateIContactConflictListenerImplementor,
                        SetContactConflictListener,
                        __h => __h.Handler += value);
            }
            // Removing the last handler clears the slot rather than removing a specific listener.
            remove {
                // The lambda ignores its argument and sets the listener to null, which clears
                // whatever conflict listener is set at that moment, including one passed directly
                // to SetContactConflictListener after the event was added.
                global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Elnonix.Contacts.IContactConflictListener, global::Com.Elnonix.Contacts.IContactConflictListenerImplementor>(
                        ref weak_implementor_SetContactConflictListener,
                        global::Com.Elnonix.Contacts.IContactConflictListenerImplementor.__IsEmpty,
                        __v => SetContactConflictListener (null),
                        __h => __h.Handler -= value);
            }
        }

        /// <summary>
        /// Factory for the conflict implementor used by the ContactConflict add accessor.
        /// </summary>
        global::Com.Elnonix.Contacts.IContactConflictListenerImplementor __CreateIContactConflictListenerImplementor ()
        {
            return new global::Com.Elnonix.Contacts.IContactConflictListenerImplementor (this);
        }
        
        /// <summary>
        /// Shared lookup table for this class: it binds the JNI class name to the managed type and
        /// resolves each "name.signature" key used above to a Java method or constructor.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/contacts/Contact", typeof (Contact));
        
        /// <summary>
        /// Hides the base class's class_ref with the JNI class reference for Contact itself.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Returns this class's own table, so helpers in the base class that go through
        /// JniPeerMembers resolve against Contact rather than the base type.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// The runtime compares this Java class with the instance's actual class to choose between
        /// a virtual and a non-virtual JNI call.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// The managed counterpart of ThresholdClass: the type whose members this table describes.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }
    }
}
