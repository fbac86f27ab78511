/*
 * Binds the Java RemoteDataApiClient so C# can call getRemoteDataUrl and a managed subclass can
 * override it. Calls from C# go through GetRemoteDataUrl, which invokes the Java method virtually
 * through _members. Calls from Java into a managed override enter at n_GetRemoteDataUrl, whose
 * delegate GetGetRemoteDataUrl_Ljava_util_Locale_IHandler builds and caches. The nested
 * IPayloadParserInvoker plays the same two roles for the PayloadParser interface: it wraps a Java
 * parser so C# can call Parse, and n_Parse routes Java calls to a managed implementation,
 * converting the header map, URL, JSON list and returned set across the boundary.
 */
using System;
using System.Collections.Generic;
using AndroidX.Work;
using Android.App;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Graphics;
using Java.Interop;
using ElnoNix.Json;

namespace ElnoNix.RemoteData
{
    [global::Android.Runtime.Register("com/elnonix/remotedata/RemoteDataApiClient", DoNotGenerateAcw=true)]
    public partial class RemoteDataApiClient : global::Java.Lang.Object
    {
        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        protected RemoteDataApiClient (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Cached native callback, built on the first handler request and then reused.
        /// </summary>
        static Delegate cb_getRemoteDataUrl_Ljava_util_Locale_I;
#pragma warning disable 0169
        /// <summary>
        /// Named as the connector in the Register attribute on GetRemoteDataUrl; the runtime asks
        /// it for the delegate when it registers a managed override of the Java method.
        /// </summary>
        static Delegate GetGetRemoteDataUrl_Ljava_util_Locale_IHandler ()
        {
            if (cb_getRemoteDataUrl_Ljava_util_Locale_I == null)
                cb_getRemoteDataUrl_Ljava_util_Locale_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_GetRemoteDataUrl_Ljava_util_Locale_I);
            return cb_getRemoteDataUrl_Ljava_util_Locale_I;
        }

        /// <summary>
        /// Runs when Java calls getRemoteDataUrl on an object backed by a managed subclass. It
        /// finds the managed peer for native__this without taking ownership, wraps the locale,
        /// dispatches to the virtual GetRemoteDataUrl, and returns a new local reference to the
        /// resulting Uri.
        /// </summary>
        static IntPtr n_GetRemoteDataUrl_Ljava_util_Locale_I (IntPtr jnienv, IntPtr native__this, IntPtr native_locale, int randomValue)
        {
            global::ElnoNix.RemoteData.RemoteDataApiClient __this = global::Java.Lang.Object.GetObject<global::ElnoNix.RemoteData.RemoteDataApiClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Java.Util.Locale? locale = global::Java.Lang.Object.GetObject<global::Java.Util.Locale> (native_locale, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.GetRemoteDataUrl (locale!, randomValue));
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.remotedata']/class[@name='RemoteDataApiClient']/method[@name='getRemoteDataUrl' and count(parameter)=2 and parameter[1][@type='java.util.Locale'] and parameter[2][@type='int']]"
        [Register ("getRemoteDataUrl", "(Ljava/util/Locale;I)Landroid/net/Uri;", "GetGetRemoteDataUrl_Ljava_util_Locale_IHandler")]
        public virtual unsafe global::Android.Net.Uri? GetRemoteDataUrl (global::Java.Util.Locale locale, int randomValue)
        {
            // The id joins the Java method name with its JNI signature, a Locale and an int in and
            // an android.net.Uri out. It must match the Java method exactly, or the lookup fails
            // at run time.
            const string __id = "getRemoteDataUrl.(Ljava/util/Locale;I)Landroid/net/Uri;";

            try {
                // The two arguments live on the stack. A null locale is sent as a zero handle,
                // which Java sees as null.
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue ((locale == null) ? IntPtr.Zero : ((global::Java.Lang.Object) locale).Handle);
                __args [1] = new JniArgumentValue (randomValue);
                // Virtual dispatch means that a Java subclass's override of getRemoteDataUrl is
                // the one that runs.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                // TransferLocalRef hands the returned local reference to the wrapper, which then
                // releases it. A null Java result comes back as null.
                return global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Keeps the locale wrapper reachable until the Java call returns, so its handle
                // stays valid for the whole call.
                global::System.GC.KeepAlive (locale);
            }
        }

        /// <summary>
        /// Static peer members for the outer class. class_ref, the threshold properties and
        /// GetRemoteDataUrl all depend on them.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/remotedata/RemoteDataApiClient", typeof (RemoteDataApiClient));

        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        [global::Android.Runtime.Register ("com/elnonix/remotedata/RemoteDataApiClient$PayloadParser", DoNotGenerateAcw=true)]
        internal partial class IPayloadParserInvoker : global::Java.Lang.Object, global::ElnoNix.RemoteData.RemoteDataApiClient.IPayloadParser
        {
            /// <summary>
            /// Peer members keyed to the Java PayloadParser interface. Validate reads
            /// java_class_ref from them to check incoming handles.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/remotedata/RemoteDataApiClient$PayloadParser", typeof (IPayloadParserInvoker));

            static IntPtr java_class_ref {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            /// <summary>
            /// Returns the per-instance class_ref field, which holds the runtime class of the
            /// wrapped object rather than the interface. Inside this type that field hides the
            /// outer static class_ref.
            /// </summary>
            protected override IntPtr ThresholdClass {
                get { return class_ref; }
            }

            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Global reference to the concrete Java class of the wrapped object. The constructor
            /// creates it and Dispose releases it, and Parse resolves its method id against it.
            /// </summary>
            IntPtr class_ref;

            /// <summary>
            /// Returns the managed peer already registered for the handle, or creates a wrapper for
            /// it. transfer sets who owns the reference.
            /// </summary>
            public static global::ElnoNix.RemoteData.RemoteDataApiClient.IPayloadParser? GetObject (IntPtr handle, JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<global::ElnoNix.RemoteData.RemoteDataApiClient.IPayloadParser> (handle, transfer);
            }

            /// <summary>
            /// Runs before the base constructor stores the handle. If the Java object does not
            /// implement PayloadParser, it throws an InvalidCastException that names the object's
            /// actual Java class; for example, a handle to a java.lang.String fails here.
            /// </summary>
            static IntPtr Validate (IntPtr handle)
            {
                if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                            JNIEnv.GetClassNameFromInstance (handle), "com.elnonix.remotedata.RemoteDataApiClient.PayloadParser"));
                return handle;
            }

            protected override void Dispose (bool disposing)
            {
                // Frees the global class reference only if it is still set, then zeroes it, so a
                // second Dispose does not delete it again.
                if (this.class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef (this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose (disposing);
            }

            public IPayloadParserInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
            {
                // JNI hands back a local class reference that lives only as long as the current
                // frame. It is promoted to a global reference for later Parse calls, and the local
                // one is deleted so the local reference table does not grow.
                IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
                this.class_ref = JNIEnv.NewGlobalRef (local_ref);
                JNIEnv.DeleteLocalRef (local_ref);
            }

            /// <summary>
            /// Cached delegate for the Java-to-managed parse callback, created on first request.
            /// </summary>
            static Delegate cb_parse_Ljava_util_Map_Landroid_net_Uri_Lcom_elnonix_json_JsonList_;
#pragma warning disable 0169
            static Delegate GetParse_Ljava_util_Map_Landroid_net_Uri_Lcom_elnonix_json_JsonList_Handler ()
            {
                if (cb_parse_Ljava_util_Map_Landroid_net_Uri_Lcom_elnonix_json_JsonList_ == null)
                    cb_parse_Ljava_util_Map_Landroid_net_Uri_Lcom_elnonix_json_JsonList_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_Parse_Ljava_util_Map_Landroid_net_Uri_Lcom_elnonix_json_JsonList_);
                return cb_parse_Ljava_util_Map_Landroid_net_Uri_Lcom_elnonix_json_JsonList_;
            }

            /// <summary>
            /// Runs when Java calls parse on an object backed by a managed IPayloadParser. The Java
            /// Map is wrapped as a JavaDictionary view without taking ownership, url and payloads
            /// are wrapped, the managed Parse runs, and the returned collection is converted into a
            /// Java Set local reference.
            /// </summary>
            static IntPtr n_Parse_Ljava_util_Map_Landroid_net_Uri_Lcom_elnonix_json_JsonList_ (IntPtr jnienv, IntPtr native__this, IntPtr native_headers, IntPtr native_url, IntPtr native_payloads)
            {
                global::ElnoNix.RemoteData.RemoteDataApiClient.IPayloadParser __this = global::Java.Lang.Object.GetObject<global::ElnoNix.RemoteData.RemoteDataApiClient.IPayloadParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> headers = global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>>.FromJniHandle (native_headers, JniHandleOwnership.DoNotTransfer)!;
                global::Android.Net.Uri? url = global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (native_url, JniHandleOwnership.DoNotTransfer);
                global::ElnoNix.Json.JsonList? payloads = global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonList> (native_payloads, JniHandleOwnership.DoNotTransfer);
                return global::Android.Runtime.JavaSet<global::ElnoNix.RemoteData.RemoteDataPayload>.ToLocalJniHandle (__this.Parse (headers, url!, payloads!));
            }
#pragma warning restore 0169

            /// <summary>
            /// The method id is cached per invoker on the first Parse call. Because it is looked up
            /// against class_ref, it depends on the constructor having run first.
            /// </summary>
            IntPtr id_parse_Ljava_util_Map_Landroid_net_Uri_Lcom_elnonix_json_JsonList_;
            public unsafe global::System.Collections.Generic.ICollection<global::ElnoNix.RemoteData.RemoteDataPayload> Parse (global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> headers, global::Android.Net.Uri? url, global::ElnoNix.Json.JsonList? payloads)
            {
                if (id_parse_Ljava_util_Map_Landroid_net_Uri_Lcom_elnonix_json_JsonList_ == IntPtr.Zero)
                    id_parse_Ljava_util_Map_Landroid_net_Uri_Lcom_elnonix_json_JsonList_ = JNIEnv.GetMethodID (class_ref, "parse", "(Ljava/util/Map;Landroid/net/Uri;Lcom/elnonix/json/JsonList;)Ljava/util/Set;");
                // Turns the headers into a Java Map handle. This method creates that local
                // reference, so it also frees it after the call.
                IntPtr native_headers = global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>>.ToLocalJniHandle (headers);
                JValue* __args = stackalloc JValue [3];
                __args [0] = new JValue (native_headers);
                // A null url or payloads is sent as a zero handle, which Java sees as null.
                __args [1] = new JValue (url == null ? IntPtr.Zero : ((global::Java.Lang.Object) url).Handle);
                __args [2] = new JValue (payloads == null ? IntPtr.Zero : ((global::Java.Lang.Object) payloads).Handle);
                // Calls parse through the raw method id and wraps the Java Set it returns.
                // TransferLocalRef gives the returned reference to the wrapper.
                global::System.Collections.Generic.ICollection<global::ElnoNix.RemoteData.RemoteDataPayload> __ret = global::Android.Runtime.JavaSet<global::ElnoNix.RemoteData.RemoteDataPayload>.FromJniHandle (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_parse_Ljava_util_Map_Landroid_net_Uri_Lcom_elnonix_json_JsonList_, __args), JniHandleOwnership.TransferLocalRef)!;
                // The url and payloads handles belong to their own wrappers, so only the headers
                // reference is deleted here.
                JNIEnv.DeleteLocalRef (native_headers);
                return __ret;
            }
        }
    }
}
