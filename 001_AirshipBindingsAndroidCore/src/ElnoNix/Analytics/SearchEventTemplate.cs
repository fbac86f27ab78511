/*
 * Gives managed code a handle on a Java search-event builder over JNI, and lets Java call back
 * into managed subclasses. Managed calls such as
 * NewSearchTemplate().SetQuery("shoes").SetTotalResults(12).CreateEvent() each pack their
 * arguments into JniArgumentValue slots, invoke the Java method with the matching signature
 * through the shared _members table, and wrap the returned Java reference. Every setter returns
 * the SearchEventTemplate that Java hands back, so calls can be chained. CreateEvent turns the
 * result into a CustomEvent. For calls coming from Java, each virtual method has a static n_
 * callback and a lazily cached delegate, whose getter is named in the method's Register attribute.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix.Analytics
{
    /// <summary>
    /// Ties this managed type to the Java class of the same path. DoNotGenerateAcw tells the
    /// Android build not to emit a Java wrapper for it, because the Java class already exists on
    /// the Java side.
    /// </summary>
    [global::Android.Runtime.Register("com/elnonix/analytics/SearchEventTemplate", DoNotGenerateAcw = true)]
    public class SearchEventTemplate : global::Java.Lang.Object
    {
        /// <summary>
        /// Yields the JNI class handle that _members resolves for the bound Java class. Code that
        /// needs the raw jclass, such as static lookups, reads it here instead of looking the class
        /// up again.
        /// </summary>
        internal static IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Hands the base Java.Lang.Object this type's own member table, so its handle and method
        /// lookups resolve against the Java class named in _members and not the base class.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }

        /// <summary>
        /// Along with ThresholdType, tells the runtime which Java class and managed type this
        /// binding stands for. When the instance is a managed subclass, an InvokeVirtual call then
        /// goes non-virtually to the Java implementation instead of re-entering a managed override.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// The managed type registered in _members. Instances whose runtime type differs from it
        /// are treated as subclasses by the invocation logic described above.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Used by the runtime to wrap a Java object that already exists. The transfer value
        /// decides whether this wrapper takes over the JNI reference or only borrows it. With no
        /// public constructor shown, instances come from NewSearchTemplate or from Java return
        /// values.
        /// </summary>
        protected SearchEventTemplate(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Holds the delegate for Java-to-managed calls of createEvent. It stays null until
        /// GetCreateEventHandler is first asked for it, and afterwards the same delegate is reused.
        /// </summary>
        static Delegate cb_createEvent;
#pragma warning disable 0169
        /// <summary>
        /// Named in CreateEvent's Register attribute. The runtime calls it when it registers native
        /// methods for a Java subclass, so the JNI entry point ends up routed to n_CreateEvent.
        /// </summary>
        static Delegate GetCreateEventHandler()
        {
            if (cb_createEvent == null)
                cb_createEvent = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_CreateEvent);
            return cb_createEvent;
        }

        /// <summary>
        /// Entry point from Java. It finds the managed peer for native__this without taking
        /// ownership, because JNI owns that incoming local reference. It calls the possibly
        /// overridden CreateEvent and returns a fresh local reference that the Java caller then
        /// owns.
        /// </summary>
        static IntPtr n_CreateEvent(IntPtr jnienv, IntPtr native__this)
        {
            global::ElnoNix.Analytics.SearchEventTemplate __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.SearchEventTemplate>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.CreateEvent());
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='SearchEventTemplate']/method[@name='createEvent' and count(parameter)=0]"
        [global::Android.Runtime.Register("createEvent", "()Lcom/elnonix/analytics/CustomEvent;", "GetCreateEventHandler")]
        public virtual unsafe global::ElnoNix.Analytics.CustomEvent CreateEvent()
        {
            // Key under which _members caches the JNI method ID: the method name, a dot, then the
            // exact JNI signature. The lookup fails at call time if this does not match the Java
            // declaration.
            const string __id = "createEvent.()Lcom/elnonix/analytics/CustomEvent;";
            try
            {
                // Passes null as the argument pointer because createEvent takes no parameters.
                // Going through InstanceMethods applies the virtual or non-virtual choice set by
                // the threshold members.
                JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                // TransferLocalRef lets the new wrapper take over the local reference Java
                // returned, so it is not leaked. A null Java result comes back as a null
                // CustomEvent.
                return global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.CustomEvent>(__result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='SearchEventTemplate']/method[@name='newSearchTemplate' and count(parameter)=0]"
        [global::Android.Runtime.Register("newSearchTemplate", "()Lcom/elnonix/analytics/SearchEventTemplate;", "")]
        public static unsafe global::ElnoNix.Analytics.SearchEventTemplate NewSearchTemplate()
        {
            // Static counterpart of the instance keys. The empty handler name in Register means
            // Java cannot override this method through a managed callback.
            const string __id = "newSearchTemplate.()Lcom/elnonix/analytics/SearchEventTemplate;";
            try
            {
                // Static call with no receiver and no arguments. This is the way shown to obtain a
                // fresh template, since the only constructor here wraps an existing reference.
                JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod(__id, null);
                // Wraps the returned Java object as a SearchEventTemplate and takes over its local
                // reference, as in the instance methods.
                return global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.SearchEventTemplate>(__result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Cached delegate for Java calls of setCategory. It is filled on first request by the
        /// getter below.
        /// </summary>
        static Delegate cb_setCategory_Ljava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// Lazily builds the callback delegate for setCategory. Its method name is the third string
        /// in SetCategory's Register attribute, which is how the runtime finds it.
        /// </summary>
        static Delegate GetSetCategory_Ljava_lang_String_Handler()
        {
            if (cb_setCategory_Ljava_lang_String_ == null)
                cb_setCategory_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L)n_SetCategory_Ljava_lang_String_);
            return cb_setCategory_Ljava_lang_String_;
        }

        /// <summary>
        /// Java-to-managed path for setCategory. The incoming string is copied into a managed
        /// string without releasing the caller's reference, and the chained result goes back to
        /// Java as a new local reference.
        /// </summary>
        static IntPtr n_SetCategory_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_category)
        {
            global::ElnoNix.Analytics.SearchEventTemplate __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.SearchEventTemplate>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string category = JNIEnv.GetString(native_category, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.SetCategory(category));
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='SearchEventTemplate']/method[@name='setCategory' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.Register("setCategory", "(Ljava/lang/String;)Lcom/elnonix/analytics/SearchEventTemplate;", "GetSetCategory_Ljava_lang_String_Handler")]
        public virtual unsafe global::ElnoNix.Analytics.SearchEventTemplate SetCategory(string category)
        {
            const string __id = "setCategory.(Ljava/lang/String;)Lcom/elnonix/analytics/SearchEventTemplate;";
            // Makes a Java string local reference for the argument; a null category gives a zero
            // handle, which Java sees as null. That reference must be released in finally, because
            // local references fill a limited per-thread table if leaked.
            IntPtr native_category = JNIEnv.NewString(category);
            try
            {
                // A single stack slot is enough for the one parameter. The slot only needs to live
                // until the synchronous Java call returns.
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_category);
                // The Java method's return value becomes the result, so chaining continues on
                // whatever object Java returns.
                JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.SearchEventTemplate>(__result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Runs even if the Java call throws, so the string reference made above is freed
                // on every path.
                JNIEnv.DeleteLocalRef(native_category);
            }
        }

        /// <summary>
        /// Cached delegate for Java calls of setId. It follows the same lazy pattern as the other
        /// setters.
        /// </summary>
        static Delegate cb_setId_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetId_Ljava_lang_String_Handler()
        {
            if (cb_setId_Ljava_lang_String_ == null)
                cb_setId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L)n_SetId_Ljava_lang_String_);
            return cb_setId_Ljava_lang_String_;
        }

        /// <summary>
        /// Converts the Java id string for the managed SetId and returns its chained result to Java
        /// as a new local reference.
        /// </summary>
        static IntPtr n_SetId_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_id)
        {
            global::ElnoNix.Analytics.SearchEventTemplate __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.SearchEventTemplate>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string id = JNIEnv.GetString(native_id, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.SetId(id));
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='SearchEventTemplate']/method[@name='setId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.Register("setId", "(Ljava/lang/String;)Lcom/elnonix/analytics/SearchEventTemplate;", "GetSetId_Ljava_lang_String_Handler")]
        public virtual unsafe global::ElnoNix.Analytics.SearchEventTemplate SetId(string id)
        {
            const string __id = "setId.(Ljava/lang/String;)Lcom/elnonix/analytics/SearchEventTemplate;";
            // Same string handling as SetCategory: a local reference is created here and freed in
            // finally. A null id is passed to Java as null.
            IntPtr native_id = JNIEnv.NewString(id);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_id);
                JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.SearchEventTemplate>(__result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_id);
            }
        }

        /// <summary>
        /// Cached delegate for Java calls of setQuery.
        /// </summary>
        static Delegate cb_setQuery_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetQuery_Ljava_lang_String_Handler()
        {
            if (cb_setQuery_Ljava_lang_String_ == null)
                cb_setQuery_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L)n_SetQuery_Ljava_lang_String_);
            return cb_setQuery_Ljava_lang_String_;
        }

        /// <summary>
        /// Managed entry for Java calls of setQuery. The query string is copied without taking
        /// ownership of the Java reference.
        /// </summary>
        static IntPtr n_SetQuery_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_query)
        {
            global::ElnoNix.Analytics.SearchEventTemplate __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.SearchEventTemplate>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string query = JNIEnv.GetString(native_query, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.SetQuery(query));
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='SearchEventTemplate']/method[@name='setQuery' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.Register("setQuery", "(Ljava/lang/String;)Lcom/elnonix/analytics/SearchEventTemplate;", "GetSetQuery_Ljava_lang_String_Handler")]
        public virtual unsafe global::ElnoNix.Analytics.SearchEventTemplate SetQuery(string query)
        {
            const string __id = "setQuery.(Ljava/lang/String;)Lcom/elnonix/analytics/SearchEventTemplate;";
            // Creates the Java string for query. It is released in finally even when the call
            // fails.
            IntPtr native_query = JNIEnv.NewString(query);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_query);
                JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.SearchEventTemplate>(__result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_query);
            }
        }

        /// <summary>
        /// Cached delegate for setTotalResults. The J in the name is the JNI code for a Java long.
        /// </summary>
        static Delegate cb_setTotalResults_J;
#pragma warning disable 0169
        static Delegate GetSetTotalResults_JHandler()
        {
            if (cb_setTotalResults_J == null)
                cb_setTotalResults_J = JNINativeWrapper.CreateDelegate((_JniMarshal_PPJ_L)n_SetTotalResults_J);
            return cb_setTotalResults_J;
        }

        /// <summary>
        /// The long arrives by value from JNI, so no conversion or reference handling is needed
        /// before calling the managed override.
        /// </summary>
        static IntPtr n_SetTotalResults_J(IntPtr jnienv, IntPtr native__this, long totalResults)
        {
            global::ElnoNix.Analytics.SearchEventTemplate __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.SearchEventTemplate>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.SetTotalResults(totalResults));
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='SearchEventTemplate']/method[@name='setTotalResults' and count(parameter)=1 and parameter[1][@type='long']]"
        [global::Android.Runtime.Register("setTotalResults", "(J)Lcom/elnonix/analytics/SearchEventTemplate;", "GetSetTotalResults_JHandler")]
        public virtual unsafe global::ElnoNix.Analytics.SearchEventTemplate SetTotalResults(long totalResults)
        {
            // Signature (J) maps the C# long to a Java long. For example, 12 is passed unchanged
            // as the 64-bit value 12.
            const string __id = "setTotalResults.(J)Lcom/elnonix/analytics/SearchEventTemplate;";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // Primitive argument, so no local reference is created and the finally block has
                // nothing to release.
                __args[0] = new JniArgumentValue(totalResults);
                JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.SearchEventTemplate>(__result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Cached delegate for Java calls of setType.
        /// </summary>
        static Delegate cb_setType_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetType_Ljava_lang_String_Handler()
        {
            if (cb_setType_Ljava_lang_String_ == null)
                cb_setType_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L)n_SetType_Ljava_lang_String_);
            return cb_setType_Ljava_lang_String_;
        }

        /// <summary>
        /// Copies the Java type string into a managed string and forwards it to the managed
        /// SetType.
        /// </summary>
        static IntPtr n_SetType_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_type)
        {
            global::ElnoNix.Analytics.SearchEventTemplate __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.SearchEventTemplate>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string type = JNIEnv.GetString(native_type, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.SetType(type));
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='SearchEventTemplate']/method[@name='setType' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.Register("setType", "(Ljava/lang/String;)Lcom/elnonix/analytics/SearchEventTemplate;", "GetSetType_Ljava_lang_String_Handler")]
        public virtual unsafe global::ElnoNix.Analytics.SearchEventTemplate SetType(string type)
        {
            const string __id = "setType.(Ljava/lang/String;)Lcom/elnonix/analytics/SearchEventTemplate;";
            // Local reference for the type string. It is freed in finally whether or not the Java
            // call succeeds.
            IntPtr native_type = JNIEnv.NewString(type);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_type);
                JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.SearchEventTemplate>(__result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_type);
            }
        }

        /// <summary>
        /// First of four setValue overloads. They share one Java name and differ only by signature,
        /// so each has its own delegate, callback and __id. The D in the name means a Java double.
        /// </summary>
        static Delegate cb_setValue_D;
#pragma warning disable 0169
        static Delegate GetSetValue_DHandler()
        {
            if (cb_setValue_D == null)
                cb_setValue_D = JNINativeWrapper.CreateDelegate((_JniMarshal_PPD_L)n_SetValue_D);
            return cb_setValue_D;
        }

        /// <summary>
        /// Passes the double straight through. Overload resolution on the C# side picks
        /// SetValue(double) because the parameter is typed double.
        /// </summary>
        static IntPtr n_SetValue_D(IntPtr jnienv, IntPtr native__this, double value)
        {
            global::ElnoNix.Analytics.SearchEventTemplate __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.SearchEventTemplate>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.SetValue(value));
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='SearchEventTemplate']/method[@name='setValue' and count(parameter)=1 and parameter[1][@type='double']]"
        [global::Android.Runtime.Register("setValue", "(D)Lcom/elnonix/analytics/SearchEventTemplate;", "GetSetValue_DHandler")]
        public virtual unsafe global::ElnoNix.Analytics.SearchEventTemplate SetValue(double value)
        {
            // The (D) signature here is what makes the Java side choose its double overload, so a
            // call such as SetValue(2.5) never reaches the int or string variants.
            const string __id = "setValue.(D)Lcom/elnonix/analytics/SearchEventTemplate;";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(value);
                JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.SearchEventTemplate>(__result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Delegate for the int overload of setValue, signature (I).
        /// </summary>
        static Delegate cb_setValue_I;
#pragma warning disable 0169
        static Delegate GetSetValue_IHandler()
        {
            if (cb_setValue_I == null)
                cb_setValue_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_L)n_SetValue_I);
            return cb_setValue_I;
        }

        /// <summary>
        /// The int parameter makes the managed call bind to SetValue(int), keeping overrides of
        /// each overload separate.
        /// </summary>
        static IntPtr n_SetValue_I(IntPtr jnienv, IntPtr native__this, int value)
        {
            global::ElnoNix.Analytics.SearchEventTemplate __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.SearchEventTemplate>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.SetValue(value));
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='SearchEventTemplate']/method[@name='setValue' and count(parameter)=1 and parameter[1][@type='int']]"
        [global::Android.Runtime.Register("setValue", "(I)Lcom/elnonix/analytics/SearchEventTemplate;", "GetSetValue_IHandler")]
        public virtual unsafe global::ElnoNix.Analytics.SearchEventTemplate SetValue(int value)
        {
            // (I) selects the Java int overload. SetValue(3) binds here rather than to the double
            // overload, because C# picks the exact int match.
            const string __id = "setValue.(I)Lcom/elnonix/analytics/SearchEventTemplate;";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(value);
                JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.SearchEventTemplate>(__result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Delegate for the string overload of setValue.
        /// </summary>
        static Delegate cb_setValue_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetValue_Ljava_lang_String_Handler()
        {
            if (cb_setValue_Ljava_lang_String_ == null)
                cb_setValue_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L)n_SetValue_Ljava_lang_String_);
            return cb_setValue_Ljava_lang_String_;
        }

        /// <summary>
        /// Converts the Java string without taking ownership, then dispatches to SetValue(string).
        /// </summary>
        static IntPtr n_SetValue_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_value)
        {
            global::ElnoNix.Analytics.SearchEventTemplate __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.SearchEventTemplate>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string value = JNIEnv.GetString(native_value, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.SetValue(value));
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='SearchEventTemplate']/method[@name='setValue' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.Register("setValue", "(Ljava/lang/String;)Lcom/elnonix/analytics/SearchEventTemplate;", "GetSetValue_Ljava_lang_String_Handler")]
        public virtual unsafe global::ElnoNix.Analytics.SearchEventTemplate SetValue(string value)
        {
            const string __id = "setValue.(Ljava/lang/String;)Lcom/elnonix/analytics/SearchEventTemplate;";
            // Local reference for the string value. A null value becomes a zero handle, and the
            // reference is freed in finally.
            IntPtr native_value = JNIEnv.NewString(value);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_value);
                JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.SearchEventTemplate>(__result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_value);
            }
        }

        /// <summary>
        /// Delegate for the BigDecimal overload of setValue.
        /// </summary>
        static Delegate cb_setValue_Ljava_math_BigDecimal_;
#pragma warning disable 0169
        static Delegate GetSetValue_Ljava_math_BigDecimal_Handler()
        {
            if (cb_setValue_Ljava_math_BigDecimal_ == null)
                cb_setValue_Ljava_math_BigDecimal_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L)n_SetValue_Ljava_math_BigDecimal_);
            return cb_setValue_Ljava_math_BigDecimal_;
        }

        /// <summary>
        /// Wraps the incoming BigDecimal reference as a managed peer without taking ownership,
        /// since the Java caller still owns it.
        /// </summary>
        static IntPtr n_SetValue_Ljava_math_BigDecimal_(IntPtr jnienv, IntPtr native__this, IntPtr native_value)
        {
            global::ElnoNix.Analytics.SearchEventTemplate __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.SearchEventTemplate>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Math.BigDecimal value = global::Java.Lang.Object.GetObject<global::Java.Math.BigDecimal>(native_value, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.SetValue(value));
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='SearchEventTemplate']/method[@name='setValue' and count(parameter)=1 and parameter[1][@type='java.math.BigDecimal']]"
        [global::Android.Runtime.Register("setValue", "(Ljava/math/BigDecimal;)Lcom/elnonix/analytics/SearchEventTemplate;", "GetSetValue_Ljava_math_BigDecimal_Handler")]
        public virtual unsafe global::ElnoNix.Analytics.SearchEventTemplate SetValue(global::Java.Math.BigDecimal value)
        {
            // Signature key for the BigDecimal overload. Object arguments are identified by their
            // full Java class path.
            const string __id = "setValue.(Ljava/math/BigDecimal;)Lcom/elnonix/analytics/SearchEventTemplate;";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // Borrows the wrapper's existing handle instead of creating a new reference, so
                // there is nothing to delete afterwards. A null value is sent as a zero handle,
                // which Java receives as null.
                __args[0] = new JniArgumentValue((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object)value).Handle);
                JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.SearchEventTemplate>(__result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Keeps the BigDecimal wrapper reachable until the Java call has returned.
                // Otherwise it could be collected and its handle released while Java is still
                // using the raw handle taken above.
                GC.KeepAlive(value);
            }
        }

        /// <summary>
        /// One member table per type, made on first use of the class. Its class path must equal the
        /// one in the Register attribute, because every static and instance call, and class_ref,
        /// resolves through it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/elnonix/analytics/SearchEventTemplate", typeof(SearchEventTemplate));
    }
}
