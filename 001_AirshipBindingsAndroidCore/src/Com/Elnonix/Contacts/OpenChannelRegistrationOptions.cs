/*
 * Gives .NET callers the Java registration-options class. Two static Options factories build an
 * instance on the Java side: one from a platform name, the other from a platform name plus a
 * string-to-string identifier map. ToJsonValue asks the Java object for its JSON form. Every call
 * resolves its Java target through the shared _members cache, keyed by method name plus JNI
 * signature. A managed subclass can override ToJsonValue, and the registered handler routes Java's
 * calls to that override.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using ElnoNix.Json;

namespace Com.Elnonix.Contacts {
    /// <summary>
    /// Binds this type to the named Java class, which already exists, so no Java callable wrapper
    /// is generated for the type itself.
    /// </summary>
    [Register ("com/elnonix/contacts/OpenChannelRegistrationOptions", DoNotGenerateAcw = true)]
    public class OpenChannelRegistrationOptions : global::Java.Lang.Object, global::ElnoNix.Json.IJsonSerializable {

        // Explicitly expose this constant
        [Register ("IDENTIFIERS_KEY")]
        public const string IdentifiersKey = "identifiers";

        // Explicitly expose this constant
        [Register ("PLATFORM_NAME_KEY")]
        public const string PlatformNameKey = "platform_name";

        /// <summary>
        /// The raw JNI class handle, read from the _members cache, for other binding code in this
        /// assembly that needs the class reference.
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
        /// ThresholdClass and ThresholdType tell the interop layer which Java class and .NET type
        /// this binding stands for. The layer uses them to tell a direct instance from a managed
        /// subclass when it dispatches virtual calls.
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
        /// The runtime uses this constructor to wrap a Java object that already exists; transfer
        /// says whether the wrapper takes over the given reference.
        /// </summary>
        protected OpenChannelRegistrationOptions (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

		// Restore this method missing from the bindings
        [Register ("options", "(Ljava/lang/String;)Lcom/elnonix/contacts/OpenChannelRegistrationOptions;", "")]
        public static unsafe global::Com.Elnonix.Contacts.OpenChannelRegistrationOptions Options (string? platformName)
        {
            // Creates a Java string local reference. The finally block deletes it whether the call
            // returns or throws, so repeated calls do not fill the JNI local reference table.
            IntPtr native_platformName = global::Android.Runtime.JNIEnv.NewString (platformName);
            try {
                // A one-slot argument buffer on the stack; it only has to last through the JNI
                // call below.
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                __args [0] = new global::Java.Interop.JniArgumentValue (native_platformName);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("options.(Ljava/lang/String;)Lcom/elnonix/contacts/OpenChannelRegistrationOptions;", __args);
                // TransferLocalRef lets the returned wrapper take over the local reference the
                // call produced, and release it.
                return global::Java.Lang.Object.GetObject<global::Com.Elnonix.Contacts.OpenChannelRegistrationOptions> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_platformName);
            }
        }

        // Restore this method missing from the bindings
        [Register ("options", "(Ljava/lang/String;Ljava/util/Map;)Lcom/elnonix/contacts/OpenChannelRegistrationOptions;", "")]
        public static unsafe global::Com.Elnonix.Contacts.OpenChannelRegistrationOptions Options (string? platformName, IDictionary<string, string>? identifiers)
        {
            IntPtr native_platformName = global::Android.Runtime.JNIEnv.NewString (platformName);
            // Turns the dictionary into a local reference to a Java Map so it can be passed where
            // the signature expects java.util.Map.
            IntPtr native_identifiers = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (identifiers);
            try {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
                __args [0] = new global::Java.Interop.JniArgumentValue (native_platformName);
                __args [1] = new global::Java.Interop.JniArgumentValue (native_identifiers);
                // The two-argument signature selects the overload that also takes the map. The
                // slots must follow that order: name first, then map.
                var __rm = _members.StaticMethods.InvokeObjectMethod ("options.(Ljava/lang/String;Ljava/util/Map;)Lcom/elnonix/contacts/OpenChannelRegistrationOptions;", __args);
                return global::Java.Lang.Object.GetObject<global::Com.Elnonix.Contacts.OpenChannelRegistrationOptions> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_platformName);
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_identifiers);
                // Keeps the managed dictionary reachable until the Java call has finished with the
                // handle built from it.
                System.GC.KeepAlive (identifiers);
            }
        }

        /// <summary>
        /// Holds the callback delegate in a static field, so it is created once and stays reachable
        /// while Java may still call through it.
        /// </summary>
        static Delegate? cb_toJsonValue;
        #pragma warning disable 0169
        /// <summary>
        /// The connector named in the Register attribute on ToJsonValue. The runtime calls it to
        /// get the native entry point when a managed subclass overrides that method.
        /// </summary>
        static Delegate GetToJsonValueHandler ()
        {
            if (cb_toJsonValue == null)
                cb_toJsonValue = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToJsonValue);
            return cb_toJsonValue;
        }

        /// <summary>
        /// Java enters here when it calls toJsonValue on a managed subclass. The method finds the
        /// managed peer without taking Java's reference, runs the override and returns a new local
        /// reference to the result.
        /// </summary>
        static IntPtr n_ToJsonValue (IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.ToLocalJniHandle( global::Java.Lang.Object.GetObject<OpenChannelRegistrationOptions> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!.ToJsonValue ());
        }
        #pragma warning restore 0169

        [Register ("toJsonValue", "()Lcom/elnonix/json/JsonValue;", "GetToJsonValueHandler")]
        public virtual unsafe global::ElnoNix.Json.JsonValue ToJsonValue ()
        {
            const string __id = "toJsonValue.()Lcom/elnonix/json/JsonValue;";
            // For a managed subclass, this call dispatches nonvirtually to the Java method. That
            // way base.ToJsonValue() inside an override does not loop back into the override.
            global::Java.Interop.JniObjectReference r = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
            return global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonValue>(r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
        }

        /// <summary>
        /// A per-class cache of the JNI class handle and its method IDs; every member above finds
        /// its Java target through it.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/elnonix/contacts/OpenChannelRegistrationOptions", typeof (OpenChannelRegistrationOptions));
    }
}
