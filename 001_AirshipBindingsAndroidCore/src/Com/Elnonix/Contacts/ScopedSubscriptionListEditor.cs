/*
 * Lets .NET code drive, and subclass, a Java editor that records subscription-list changes by
 * scope. Subscribe and Unsubscribe each take either one list id or a set of ids, together with one
 * Scope. Mutate takes one id, a set of scopes and a subscribe flag. Each call forwards to the Java
 * method with the matching signature and returns the editor Java hands back, so calls chain before
 * Apply. Subclasses must implement OnApply, which Java reaches through n_OnApply with a list of
 * mutations. Each overridable method has a cached delegate and an n_ callback that route Java's
 * calls to managed overrides.
 */
using System;
using ElnoNix.Util;
using System.Collections.Generic;

using Android.Runtime;

namespace Com.Elnonix.Contacts {
    /// <summary>
    /// Binds this abstract type to its Java class. No Java callable wrapper is generated for this
    /// type, although concrete managed subclasses get their own.
    /// </summary>
    [Register ("com/elnonix/contacts/ScopedSubscriptionListEditor", DoNotGenerateAcw = true)]
    public abstract class ScopedSubscriptionListEditor : global::Java.Lang.Object {

        /// <summary>
        /// The raw JNI class handle from the _members cache, for other binding code in this
        /// assembly.
        /// </summary>
        internal static IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// These members identify the bound Java class and .NET type. They let the interop layer
        /// tell this binding apart from a managed subclass when it picks virtual or nonvirtual
        /// dispatch.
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
        /// The runtime uses this constructor to wrap an existing Java editor, not to create one.
        /// </summary>
        protected ScopedSubscriptionListEditor (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        // Restore this constructor
        [Register (".ctor", "(Lcom/elnonix/util/Clock;)V", "")]
        protected unsafe ScopedSubscriptionListEditor (global::ElnoNix.Util.Clock clock) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means the Java object already exists, for example when Java
            // constructed the subclass first and the runtime then runs this constructor on its
            // peer. In that case no second Java object is made.
            if (Handle != IntPtr.Zero)
                return;

            try {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                // A null clock is sent as a null JNI reference.
                __args [0] = new global::Java.Interop.JniArgumentValue ((clock == null) ? IntPtr.Zero : ((global::Java.Lang.Object) clock).Handle);
                // Allocates the Java object for GetType(), the runtime type, so a managed subclass
                // gets an instance of its own Java class. No Java constructor has run yet.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/elnonix/util/Clock;)V", GetType (), __args);
                // The handle is attached before FinishCreateInstance runs the Java constructor.
                // This lets callbacks made from inside that constructor find this managed peer.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Lcom/elnonix/util/Clock;)V", this, __args);
            } finally {
                // Keeps the clock wrapper alive until the Java constructor has used its handle.
                GC.KeepAlive (clock);
            }
        }


        /// <summary>
        /// Each cb_ field caches its delegate once, and the static field keeps it reachable while
        /// Java may call through it.
        /// </summary>
        static Delegate? cb_apply;
        #pragma warning disable 0169
        /// <summary>
        /// The connector named in Apply's Register attribute. The runtime calls it when a managed
        /// subclass overrides Apply.
        /// </summary>
        static Delegate GetApplyHandler ()
        {
            if (cb_apply == null)
                cb_apply = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Apply);
            return cb_apply;
        }

        /// <summary>
        /// Java enters here for apply() on a managed subclass. The method finds the peer without
        /// taking ownership of Java's reference and runs the managed Apply.
        /// </summary>
        static void n_Apply (IntPtr jnienv, IntPtr native__this)
        {
            global::Java.Lang.Object.GetObject<ScopedSubscriptionListEditor> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!.Apply ();
        }
        #pragma warning restore 0169

        [Register ("apply", "()V", "GetApplyHandler")]
        public virtual unsafe void Apply ()
        {
            const string __id = "apply.()V";
            // When a subclass calls base.Apply(), this dispatches nonvirtually to the Java
            // implementation instead of re-entering the override.
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
        }

        /// <summary>
        /// The suffix spells out the Java parameter types (String, Set, boolean), so each overload
        /// gets its own connector and callback.
        /// </summary>
        static Delegate? cb_mutate_Ljava_lang_String_Ljava_util_Set_Z;
        #pragma warning disable 0169
        static Delegate GetMutate_Ljava_lang_String_Ljava_util_Set_ZHandler ()
        {
            if (cb_mutate_Ljava_lang_String_Ljava_util_Set_Z == null)
                cb_mutate_Ljava_lang_String_Ljava_util_Set_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLZ_L) n_Mutate_Ljava_lang_String_Ljava_util_Set_Z);
            return cb_mutate_Ljava_lang_String_Ljava_util_Set_Z;
        }

        /// <summary>
        /// Java enters here for mutate on a managed subclass. The method rebuilds the id as a .NET
        /// string and wraps the Java Set as an ICollection of Scope, taking ownership of neither.
        /// It then returns a new local reference to the editor that the override produced.
        /// </summary>
        static IntPtr n_Mutate_Ljava_lang_String_Ljava_util_Set_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_subscriptionListId, IntPtr native_scopes, bool isSubscribe)
        {
            global::Com.Elnonix.Contacts.ScopedSubscriptionListEditor __this = global::Java.Lang.Object.GetObject<ScopedSubscriptionListEditor> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            string id = JNIEnv.GetString (native_subscriptionListId, JniHandleOwnership.DoNotTransfer)!;
            global::System.Collections.Generic.ICollection<Com.Elnonix.Contacts.Scope> scopes = Android.Runtime.JavaSet<Com.Elnonix.Contacts.Scope>.FromJniHandle (native_scopes, Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle(__this.Mutate (id, scopes, isSubscribe));
        }
        #pragma warning restore 0169

        /// <summary>
        /// Sends one list id, a set of scopes and the isSubscribe flag to Java's mutate in a single
        /// call.
        /// </summary>
        [Register ("mutate", "(Ljava/lang/String;Ljava/util/Set;Z)Lcom/elnonix/contacts/ScopedSubscriptionListEditor;", "GetMutate_Ljava_lang_String_Ljava_util_Set_ZHandler")]
        public virtual unsafe global::Com.Elnonix.Contacts.ScopedSubscriptionListEditor Mutate (string? subscriptionListId, global::System.Collections.Generic.ICollection<global::Com.Elnonix.Contacts.Scope>? scopes, bool isSubscribe)
        {
            IntPtr native_subscriptionListId = JNIEnv.NewString (subscriptionListId);
            // The scopes cross as a Java Set, so a repeated scope counts once: {Email, Email, Sms}
            // arrives as two entries.
            IntPtr native_scopes = JavaSet<Com.Elnonix.Contacts.Scope>.ToLocalJniHandle (scopes);
            try {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
                __args [0] = new global::Java.Interop.JniArgumentValue (native_subscriptionListId);
                __args [1] = new global::Java.Interop.JniArgumentValue (native_scopes);
                // isSubscribe goes in the third slot unchanged, as the JNI boolean that Z denotes
                // in the signature.
                __args [2] = new global::Java.Interop.JniArgumentValue (isSubscribe);
                const string __id = "mutate.(Ljava/lang/String;Ljava/util/Set;Z)Lcom/elnonix/contacts/ScopedSubscriptionListEditor;";
                global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                // The returned editor wrapper takes over the local reference with
                // TransferLocalRef.
                return global::Java.Lang.Object.GetObject<global::Com.Elnonix.Contacts.ScopedSubscriptionListEditor> (__r.Handle, JniHandleOwnership.TransferLocalRef)!;
            } finally {
                // Both local references are deleted whether the call returns or throws, so chained
                // calls do not exhaust the local reference table.
                JNIEnv.DeleteLocalRef (native_subscriptionListId);
                JNIEnv.DeleteLocalRef (native_scopes);
                // The id crossed as a separate Java string created above, so it has no managed
                // wrapper to keep alive; only scopes needs KeepAlive.
                GC.KeepAlive (scopes);
            }
        }

        static Delegate? cb_onApply_Ljava_util_List_;
        #pragma warning disable 0169
        static Delegate GetOnApply_Ljava_util_List_Handler ()
        {
            if (cb_onApply_Ljava_util_List_ == null)
                cb_onApply_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnApply_Ljava_util_List_);
            return cb_onApply_Ljava_util_List_;
        }

        /// <summary>
        /// Java enters here for onApply(List). The method wraps the Java list as an IList of
        /// mutations without taking ownership, passes it to the subclass, and returns nothing to
        /// Java.
        /// </summary>
        static void n_OnApply_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mutations)
        {
            global::Com.Elnonix.Contacts.ScopedSubscriptionListEditor __this = global::Java.Lang.Object.GetObject<ScopedSubscriptionListEditor> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            global::System.Collections.Generic.IList<Com.Elnonix.Contacts.ScopedSubscriptionListMutation> mutations = Android.Runtime.JavaList<Com.Elnonix.Contacts.ScopedSubscriptionListMutation>.FromJniHandle (native_mutations, Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            __this.OnApply (mutations);
        }
        #pragma warning restore 0169

        /// <summary>
        /// Every concrete subclass must implement this method. n_OnApply calls it when Java invokes
        /// onApply on a managed subclass, with the mutations already wrapped as a managed IList.
        /// </summary>
        [Register ("onApply", "(Ljava/util/List;)V", "GetOnApply_Ljava_util_List_Handler")]
        protected abstract void OnApply (global::System.Collections.Generic.IList<global::Com.Elnonix.Contacts.ScopedSubscriptionListMutation>? mutations);

        /// <summary>
        /// Caches the delegate for the overload that takes one id and one Scope.
        /// </summary>
        static Delegate? cb_subscribe_Ljava_lang_String_Lcom_elnonix_contacts_Scope_;
        #pragma warning disable 0169
        static Delegate GetSubscribe_Ljava_lang_String_Lcom_elnonix_contacts_Scope_Handler ()
        {
            if (cb_subscribe_Ljava_lang_String_Lcom_elnonix_contacts_Scope_ == null)
                cb_subscribe_Ljava_lang_String_Lcom_elnonix_contacts_Scope_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_Subscribe_Ljava_lang_String_Lcom_elnonix_contacts_Scope_);
            return cb_subscribe_Ljava_lang_String_Lcom_elnonix_contacts_Scope_;
        }

        /// <summary>
        /// Java enters here for subscribe(String, Scope). The method converts both arguments
        /// without taking ownership, calls the override and returns a new local reference to the
        /// resulting editor.
        /// </summary>
        static IntPtr n_Subscribe_Ljava_lang_String_Lcom_elnonix_contacts_Scope_ (IntPtr jnienv, IntPtr native__this, IntPtr native_subscriptionListId, IntPtr native_scope)
        {
            global::Com.Elnonix.Contacts.ScopedSubscriptionListEditor __this = global::Java.Lang.Object.GetObject<ScopedSubscriptionListEditor> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            string id = JNIEnv.GetString (native_subscriptionListId, JniHandleOwnership.DoNotTransfer)!;
            global::Com.Elnonix.Contacts.Scope scope = global::Java.Lang.Object.GetObject<Com.Elnonix.Contacts.Scope> (native_scope, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle(__this.Subscribe (id, scope));
        }
        #pragma warning restore 0169

        /// <summary>
        /// Forwards one list id and one scope to the Java subscribe overload whose first parameter
        /// is a String.
        /// </summary>
        [Register ("subscribe", "(Ljava/lang/String;Lcom/elnonix/contacts/Scope;)Lcom/elnonix/contacts/ScopedSubscriptionListEditor;", "GetSubscribe_Ljava_lang_String_Lcom_elnonix_contacts_Scope_Handler")]
        public virtual unsafe global::Com.Elnonix.Contacts.ScopedSubscriptionListEditor Subscribe (string? subscriptionListId, global::Com.Elnonix.Contacts.Scope? scope)
        {
            IntPtr native_subscriptionListId = JNIEnv.NewString (subscriptionListId);
            try {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
                __args [0] = new global::Java.Interop.JniArgumentValue (native_subscriptionListId);
                // A null scope is sent as a null JNI reference; otherwise its existing handle is
                // passed directly, with no new reference created.
                __args [1] = new global::Java.Interop.JniArgumentValue ((scope == null) ? IntPtr.Zero : ((global::Java.Lang.Object) scope).Handle);
                const string __id = "subscribe.(Ljava/lang/String;Lcom/elnonix/contacts/Scope;)Lcom/elnonix/contacts/ScopedSubscriptionListEditor;";
                global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Elnonix.Contacts.ScopedSubscriptionListEditor> (__r.Handle, JniHandleOwnership.TransferLocalRef)!;
            } finally {
                // Only the id string is deleted here. The scope's handle belongs to its wrapper,
                // so GC.KeepAlive keeps that wrapper alive through the call instead.
                JNIEnv.DeleteLocalRef (native_subscriptionListId);
                GC.KeepAlive (scope);
            }
        }

        /// <summary>
        /// Caches the delegate for the overload that takes a set of ids and one Scope.
        /// </summary>
        static Delegate? cb_subscribe_Ljava_util_Set_Lcom_elnonix_contacts_Scope_;
        #pragma warning disable 0169
        static Delegate GetSubscribe_Ljava_util_Set_Lcom_elnonix_contacts_Scope_Handler ()
        {
            if (cb_subscribe_Ljava_util_Set_Lcom_elnonix_contacts_Scope_ == null)
                cb_subscribe_Ljava_util_Set_Lcom_elnonix_contacts_Scope_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_Subscribe_Ljava_util_Set_Lcom_elnonix_contacts_Scope_);
            return cb_subscribe_Ljava_util_Set_Lcom_elnonix_contacts_Scope_;
        }

        /// <summary>
        /// Java enters here for subscribe(Set, Scope). The Java set is wrapped as an ICollection of
        /// string without taking ownership, so Java keeps its reference.
        /// </summary>
        static IntPtr n_Subscribe_Ljava_util_Set_Lcom_elnonix_contacts_Scope_ (IntPtr jnienv, IntPtr native__this, IntPtr native_subscriptionListIds, IntPtr native_scope)
        {
            global::Com.Elnonix.Contacts.ScopedSubscriptionListEditor __this = global::Java.Lang.Object.GetObject<ScopedSubscriptionListEditor> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            global::System.Collections.Generic.ICollection<string> subscriptionListIds = Android.Runtime.JavaSet<string>.FromJniHandle (native_subscriptionListIds, Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            global::Com.Elnonix.Contacts.Scope scope = global::Java.Lang.Object.GetObject<Com.Elnonix.Contacts.Scope> (native_scope, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle(__this.Subscribe (subscriptionListIds, scope));
        }
        #pragma warning restore 0169

        /// <summary>
        /// Subscribes every id in the collection under one scope with a single Java call. For
        /// example, ["a", "b", "a"] crosses as a Java Set holding two ids.
        /// </summary>
        [Register ("subscribe", "(Ljava/util/Set;Lcom/elnonix/contacts/Scope;)Lcom/elnonix/contacts/ScopedSubscriptionListEditor;", "GetSubscribe_Ljava_util_Set_Lcom_elnonix_contacts_Scope_Handler")]
        public virtual unsafe global::Com.Elnonix.Contacts.ScopedSubscriptionListEditor Subscribe (global::System.Collections.Generic.ICollection<string>? subscriptionListIds, global::Com.Elnonix.Contacts.Scope? scope)
        {
            // No string local references are needed here; the whole id collection becomes one Java
            // Set local reference.
            IntPtr native_subscriptionListIds = JavaSet<string>.ToLocalJniHandle (subscriptionListIds);
            try {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
                __args [0] = new global::Java.Interop.JniArgumentValue (native_subscriptionListIds);
                __args [1] = new global::Java.Interop.JniArgumentValue ((scope == null) ? IntPtr.Zero : ((global::Java.Lang.Object) scope).Handle);
                const string __id = "subscribe.(Ljava/util/Set;Lcom/elnonix/contacts/Scope;)Lcom/elnonix/contacts/ScopedSubscriptionListEditor;";
                global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Elnonix.Contacts.ScopedSubscriptionListEditor> (__r.Handle, JniHandleOwnership.TransferLocalRef)!;
            } finally {
                // Deletes the Set local reference, then keeps both managed arguments alive until
                // after the call has finished with their handles.
                JNIEnv.DeleteLocalRef (native_subscriptionListIds);
                GC.KeepAlive (subscriptionListIds);
                GC.KeepAlive (scope);
            }
        }

        /// <summary>
        /// Caches the delegate for the single-id unsubscribe overload.
        /// </summary>
        static Delegate? cb_unsubscribe_Ljava_lang_String_Lcom_elnonix_contacts_Scope_;
        #pragma warning disable 0169
        static Delegate GetUnsubscribe_Ljava_lang_String_Lcom_elnonix_contacts_Scope_Handler ()
        {
            if (cb_unsubscribe_Ljava_lang_String_Lcom_elnonix_contacts_Scope_ == null)
                cb_unsubscribe_Ljava_lang_String_Lcom_elnonix_contacts_Scope_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_Unsubscribe_Ljava_lang_String_Lcom_elnonix_contacts_Scope_);
            return cb_unsubscribe_Ljava_lang_String_Lcom_elnonix_contacts_Scope_;
        }

        /// <summary>
        /// Java enters here for unsubscribe(String, Scope). It mirrors the single-id subscribe
        /// callback but runs the managed Unsubscribe override.
        /// </summary>
        static IntPtr n_Unsubscribe_Ljava_lang_String_Lcom_elnonix_contacts_Scope_ (IntPtr jnienv, IntPtr native__this, IntPtr native_subscriptionListId, IntPtr native_scope)
        {
            global::Com.Elnonix.Contacts.ScopedSubscriptionListEditor __this = global::Java.Lang.Object.GetObject<ScopedSubscriptionListEditor> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            string id = JNIEnv.GetString (native_subscriptionListId, JniHandleOwnership.DoNotTransfer)!;
            global::Com.Elnonix.Contacts.Scope scope = global::Java.Lang.Object.GetObject<Com.Elnonix.Contacts.Scope> (native_scope, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle(__this.Unsubscribe (id, scope));
        }
        #pragma warning restore 0169

        /// <summary>
        /// Forwards one list id and one scope to the Java unsubscribe overload whose first
        /// parameter is a String.
        /// </summary>
        [Register ("unsubscribe", "(Ljava/lang/String;Lcom/elnonix/contacts/Scope;)Lcom/elnonix/contacts/ScopedSubscriptionListEditor;", "GetUnsubscribe_Ljava_lang_String_Lcom_elnonix_contacts_Scope_Handler")]
        public virtual unsafe global::Com.Elnonix.Contacts.ScopedSubscriptionListEditor Unsubscribe (string? subscriptionListId, global::Com.Elnonix.Contacts.Scope? scope)
        {
            IntPtr native_subscriptionListId = JNIEnv.NewString (subscriptionListId);
            try {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
                __args [0] = new global::Java.Interop.JniArgumentValue (native_subscriptionListId);
                __args [1] = new global::Java.Interop.JniArgumentValue ((scope == null) ? IntPtr.Zero : ((global::Java.Lang.Object) scope).Handle);
                const string __id = "unsubscribe.(Ljava/lang/String;Lcom/elnonix/contacts/Scope;)Lcom/elnonix/contacts/ScopedSubscriptionListEditor;";
                global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Elnonix.Contacts.ScopedSubscriptionListEditor> (__r.Handle, JniHandleOwnership.TransferLocalRef)!;
            } finally {
                // Frees the id string's local reference and keeps the scope wrapper alive past the
                // call.
                JNIEnv.DeleteLocalRef (native_subscriptionListId);
                GC.KeepAlive (scope);
            }
        }

        /// <summary>
        /// Caches the delegate for the set-of-ids unsubscribe overload.
        /// </summary>
        static Delegate? cb_unsubscribe_Ljava_util_Set_Lcom_elnonix_contacts_Scope_;
        #pragma warning disable 0169
        static Delegate GetUnsubscribe_Ljava_util_Set_Lcom_elnonix_contacts_Scope_Handler ()
        {
            if (cb_unsubscribe_Ljava_util_Set_Lcom_elnonix_contacts_Scope_ == null)
                cb_unsubscribe_Ljava_util_Set_Lcom_elnonix_contacts_Scope_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_Unsubscribe_Ljava_util_Set_Lcom_elnonix_contacts_Scope_);
            return cb_unsubscribe_Ljava_util_Set_Lcom_elnonix_contacts_Scope_;
        }

        /// <summary>
        /// Java enters here for unsubscribe(Set, Scope). Neither the set nor the scope wrapper
        /// takes ownership of Java's references.
        /// </summary>
        static IntPtr n_Unsubscribe_Ljava_util_Set_Lcom_elnonix_contacts_Scope_ (IntPtr jnienv, IntPtr native__this, IntPtr native_subscriptionListIds, IntPtr native_scope)
        {
            global::Com.Elnonix.Contacts.ScopedSubscriptionListEditor __this = global::Java.Lang.Object.GetObject<ScopedSubscriptionListEditor> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            global::System.Collections.Generic.ICollection<string> subscriptionListIds = Android.Runtime.JavaSet<string>.FromJniHandle (native_subscriptionListIds, Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            global::Com.Elnonix.Contacts.Scope scope = global::Java.Lang.Object.GetObject<Com.Elnonix.Contacts.Scope> (native_scope, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle(__this.Unsubscribe (subscriptionListIds, scope));
        }
        #pragma warning restore 0169

        /// <summary>
        /// Unsubscribes every id in the collection under one scope with a single Java call, with
        /// repeated ids collapsed by the Java Set.
        /// </summary>
        [Register ("unsubscribe", "(Ljava/util/Set;Lcom/elnonix/contacts/Scope;)Lcom/elnonix/contacts/ScopedSubscriptionListEditor;", "GetUnsubscribe_Ljava_util_Set_Lcom_elnonix_contacts_Scope_Handler")]
        public virtual unsafe global::Com.Elnonix.Contacts.ScopedSubscriptionListEditor Unsubscribe (global::System.Collections.Generic.ICollection<string>? subscriptionListIds, global::Com.Elnonix.Contacts.Scope? scope)
        {
            IntPtr native_subscriptionListIds = JavaSet<string>.ToLocalJniHandle (subscriptionListIds);
            try {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
                __args [0] = new global::Java.Interop.JniArgumentValue (native_subscriptionListIds);
                __args [1] = new global::Java.Interop.JniArgumentValue ((scope == null) ? IntPtr.Zero : ((global::Java.Lang.Object) scope).Handle);
                const string __id = "unsubscribe.(Ljava/util/Set;Lcom/elnonix/contacts/Scope;)Lcom/elnonix/contacts/ScopedSubscriptionListEditor;";
                global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Elnonix.Contacts.ScopedSubscriptionListEditor> (__r.Handle, JniHandleOwnership.TransferLocalRef)!;
            } finally {
                // Cleanup matches the set-based Subscribe: delete the Set reference, then keep
                // both managed arguments reachable until the call is over.
                JNIEnv.DeleteLocalRef (native_subscriptionListIds);
                GC.KeepAlive (subscriptionListIds);
                GC.KeepAlive (scope);
            }
        }

        /// <summary>
        /// Caches the class handle and method IDs. Every invoke, constructor step and callback
        /// above finds its Java target through it, keyed by name plus signature.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/elnonix/contacts/ScopedSubscriptionListEditor", typeof (ScopedSubscriptionListEditor));
    }
}
