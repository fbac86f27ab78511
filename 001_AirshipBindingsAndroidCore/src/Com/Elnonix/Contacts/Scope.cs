/*
 * Exposes a Java enum of scopes to .NET. It offers four static properties for the constants APP,
 * EMAIL, WEB and SMS, plus the enum's valueOf and values lookups. FromJson builds a Scope from a
 * JSON value on the Java side, and ToJsonValue does the reverse, giving the type a JSON round
 * trip. All members resolve their Java targets through the shared _members cache. The class is
 * sealed and has no public constructor, so .NET code obtains instances only through these
 * Java-backed members.
 */
using System;
using Android.Runtime;
using ElnoNix.Json;

namespace Com.Elnonix.Contacts {
    /// <summary>
    /// Wraps an existing Java enum class, so no Java callable wrapper is generated for it.
    /// </summary>
    [Register ("com/elnonix/contacts/Scope", DoNotGenerateAcw = true)]
    public sealed class Scope : global::Java.Lang.Enum, global::ElnoNix.Json.IJsonSerializable {

        internal static IntPtr class_ref {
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
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// An internal wrapping constructor: the runtime uses it to give a Java enum constant a
        /// managed wrapper, and code outside this assembly cannot create a Scope.
        /// </summary>
        internal Scope (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        [Register ("fromJson", "(Lcom/elnonix/json/JsonValue;)Lcom/elnonix/contacts/Scope;", "")]
        public static unsafe global::Com.Elnonix.Contacts.Scope FromJson (global::ElnoNix.Json.JsonValue? value)
        {
            try {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                // A null value is sent as a null JNI reference instead of throwing on the .NET
                // side.
                __args [0] = new global::Java.Interop.JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("fromJson.(Lcom/elnonix/json/JsonValue;)Lcom/elnonix/contacts/Scope;", __args);
                return global::Java.Lang.Object.GetObject<global::Com.Elnonix.Contacts.Scope> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
            } finally {
                // Keeps the JsonValue wrapper alive until the call returns, so its handle stays
                // valid while Java reads it.
                GC.KeepAlive (value);
            }
        }

        [Register ("toJsonValue", "()Lcom/elnonix/json/JsonValue;", "")]
        public unsafe global::ElnoNix.Json.JsonValue ToJsonValue ()
        {
            const string __id = "toJsonValue.()Lcom/elnonix/json/JsonValue;";
            // InvokeAbstractObjectMethod always dispatches virtually. The class is sealed and
            // registers no handler connector, so there is no managed override to guard against.
            global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
            return global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonValue> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
        }

        [Register ("valueOf", "(Ljava/lang/String;)Lcom/elnonix/contacts/Scope;", "")]
        public static unsafe global::Com.Elnonix.Contacts.Scope? ValueOf (string? name)
        {
            // The name becomes a Java string local reference, which the finally block deletes even
            // if the lookup throws.
            IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
            try {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                __args [0] = new global::Java.Interop.JniArgumentValue (native_name);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/elnonix/contacts/Scope;", __args);
                // Unlike the other members, this result has no null-forgiving operator, which
                // matches the nullable return type.
                return global::Java.Lang.Object.GetObject<global::Com.Elnonix.Contacts.Scope> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
            }
        }

        [Register ("values", "()[Lcom/elnonix/contacts/Scope;", "")]
        public static unsafe global::Com.Elnonix.Contacts.Scope? []? Values ()
        {
            const string __id = "values.()[Lcom/elnonix/contacts/Scope;";
            // Passes a null argument pointer because values() takes no parameters.
            var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
            // GetArray builds a managed Scope array from the Java array. With TransferLocalRef it
            // also releases the array's local reference.
            return (global::Com.Elnonix.Contacts.Scope? [])Android.Runtime.JNIEnv.GetArray (__rm.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (global::Com.Elnonix.Contacts.Scope));
        }

        [Register ("APP")]
        public static global::Com.Elnonix.Contacts.Scope App
        {
            get {
                // The key is the field name plus its JNI type descriptor. Each getter reads the
                // Java static field on every access, which costs one JNI field read per use.
                const string __id = "APP.Lcom/elnonix/contacts/Scope;";
                return global::Java.Lang.Object.GetObject<global::Com.Elnonix.Contacts.Scope> (_members.StaticFields.GetObjectValue (__id).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
            }
        }

        [Register ("EMAIL")]
        public static global::Com.Elnonix.Contacts.Scope Email
        {
            get {
                const string __id = "EMAIL.Lcom/elnonix/contacts/Scope;";
                return global::Java.Lang.Object.GetObject<global::Com.Elnonix.Contacts.Scope> (_members.StaticFields.GetObjectValue (__id).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
            }
        }

        [Register ("WEB")]
        public static global::Com.Elnonix.Contacts.Scope Web
        {
            get {
                const string __id = "WEB.Lcom/elnonix/contacts/Scope;";
                return global::Java.Lang.Object.GetObject<global::Com.Elnonix.Contacts.Scope> (_members.StaticFields.GetObjectValue (__id).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
            }
        }

        [Register ("SMS")]
        public static global::Com.Elnonix.Contacts.Scope Sms
        {
            get {
                const string __id = "SMS.Lcom/elnonix/contacts/Scope;";
                return global::Java.Lang.Object.GetObject<global::Com.Elnonix.Contacts.Scope> (_members.StaticFields.GetObjectValue (__id).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
            }
        }

        /// <summary>
        /// Caches the Java enum class handle plus the method and field IDs that every member above
        /// uses.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/elnonix/contacts/Scope", typeof (Scope));
    }
}
