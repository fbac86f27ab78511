/*
 * Wraps a Java analytics event class and its nested builder so that managed code can create, read
 * and send custom events through JNI. Each managed member packs its arguments into a
 * stack-allocated JniArgumentValue array and finds the Java method by a "name.signature" key
 * through the type's static peer-members table. It then turns the returned local reference into a
 * managed wrapper or string. The cb_ delegates and n_ callbacks carry calls the other way: when a
 * managed subclass overrides a registered member, Java's call lands in an n_ method, which finds
 * the managed peer and calls the override. A typical flow makes a Builder with NewBuilder or the
 * constructor, chains setters that each return a builder, calls Build for the event, then calls
 * Track on it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix.Analytics
{
    /// <summary>
    /// Register binds this wrapper to the Java class path, so the runtime can give out this type
    /// for handles of that class. DoNotGenerateAcw stops a Java callable wrapper from being emitted
    /// for the type itself, because the Java class it names already exists on the Java side.
    /// </summary>
    [Register("com/elnonix/analytics/CustomEvent", DoNotGenerateAcw = true)]
    public class CustomEvent : global::ElnoNix.Analytics.Event, global::ElnoNix.Json.IJsonSerializable
    {

        /// <summary>
        /// One table per type that holds the Java class reference and the method IDs it has
        /// resolved. Every instance and static invocation in this class goes through it, so a
        /// "name.signature" key is looked up on first use and reused after that. A key that does
        /// not match a Java method exactly fails only when that member is first called.
        /// </summary>
        static readonly JniPeerMembers _members =
            new XAPeerMembers("com/elnonix/analytics/CustomEvent", typeof(global::ElnoNix.Analytics.CustomEvent));

        /// <summary>
        /// Raw handle of the bound Java class. The new modifier hides the inherited member of the
        /// same name, so code that asks this type for its class gets this Java class and not the
        /// parent event class.
        /// </summary>
        internal static new IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        /// <summary>
        /// Points the inherited object machinery at this type's member table, so inherited calls
        /// resolve against this Java class and not the base event's.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

        /// <summary>
        /// ThresholdClass and ThresholdType let the runtime compare an instance's actual type
        /// against this bound type. That comparison decides whether calls to overridable members
        /// below are dispatched virtually or sent straight to the Java implementation.
        /// </summary>
        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        protected override global::System.Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// The runtime uses this to wrap a Java object that already exists. transfer says whether
        /// the wrapper takes over the incoming reference or only borrows it. Passing the wrong
        /// value either leaks the reference or releases one the caller still needs.
        /// </summary>
        protected CustomEvent(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>
        /// Each cb_ field caches the delegate built by its matching Get...Handler method the first
        /// time it is asked for. The runtime finds that handler by the name in the third Register
        /// argument when it registers native methods for a managed subclass that overrides the
        /// member. Until that happens, the field stays null.
        /// </summary>
        static Delegate cb_getEventName;

        static Delegate cb_getEventValue;

        static Delegate cb_getInteractionId;

        static Delegate cb_getInteractionType;

        static Delegate cb_getProperties;

        static Delegate cb_getTransactionId;

        static Delegate cb_ToJsonValue;

        /// <summary>
        /// The Track delegate follows the same lazy pattern; members registered with an empty third
        /// argument, such as EventData and Type, have no delegate at all.
        /// </summary>
        static Delegate cb_Track;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='CustomEvent']/field[@name='CONVERSION_METADATA']"
        [Register("CONVERSION_METADATA")]
        public const string ConversionMetadata = "conversion_metadata";
        // Metadata.xml XPath field reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='CustomEvent']/field[@name='CONVERSION_SEND_ID']"
        [Register("CONVERSION_SEND_ID")]
        public const string ConversionSendId = "conversion_send_id";

        /// <summary>
        /// EventData overrides the base event member but is registered with an empty connector and
        /// called non-virtually. Java therefore never routes this call into a managed override, and
        /// a call from a managed subclass always reaches this Java class's own getEventData.
        /// </summary>
        public unsafe override global::ElnoNix.Json.JsonMap EventData
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='CustomEvent']/method[@name='getEventData' and count(parameter)=0]"
            [Register("getEventData", "()Lcom/elnonix/json/JsonMap;", "")]
            get
            {
                // The key is the Java method name joined to its JNI signature: no parameters,
                // returning the JSON map type. This exact string is what the member table
                // resolves.
                const string __id = "getEventData.()Lcom/elnonix/json/JsonMap;";
                // The argument pointer is null because the Java method takes no parameters; the
                // non-virtual form skips Java's normal override lookup.
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null);
                // TransferLocalRef lets the wrapper lookup take over the returned local reference
                // and release it, so repeated reads do not pile up local references. A null Java
                // result comes back as null.
                return global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonMap>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Builds the callback delegate on the first request and returns the cached one after that.
        /// JNINativeWrapper.CreateDelegate wraps n_GetEventName so that a managed exception thrown
        /// inside it is handled at the JNI boundary instead of unwinding through native frames.
        /// </summary>
        private static Delegate GetGetEventNameHandler()
        {
            if (cb_getEventName == null)
                cb_getEventName = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetEventName);
            return cb_getEventName;
        }

        /// <summary>
        /// Runs when Java calls getEventName on an object backed by a managed subclass. It resolves
        /// the managed peer, reads the possibly overridden EventName and hands Java a new local
        /// string reference.
        /// </summary>
        static IntPtr n_GetEventName(IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer because native__this belongs to the calling Java frame; taking
            // ownership here would release a reference Java still uses.
            global::ElnoNix.Analytics.CustomEvent __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.CustomEvent>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.EventName);
        }

        /// <summary>
        /// Virtual, so a managed subclass can override it; the handler named in Register is what
        /// lets Java calls reach that override.
        /// </summary>
        public virtual unsafe string EventName
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='CustomEvent']/method[@name='getEventName' and count(parameter)=0]"
            [Register("getEventName", "()Ljava/lang/String;", "GetGetEventNameHandler")]
            get
            {
                const string __id = "getEventName.()Ljava/lang/String;";
                // The virtual invoke dispatches through Java's override lookup only when this
                // instance is exactly the bound type. For a managed subclass it calls this class's
                // Java method directly, so an override that calls base does not bounce back into
                // itself and recurse.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                // GetString copies the Java characters into a managed string and frees the local
                // reference; a null Java string gives null.
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Same lazy creation as the other handlers, for the callback that exposes EventValue to
        /// Java.
        /// </summary>
        private static Delegate GetGetEventValueHandler()
        {
            if (cb_getEventValue == null)
                cb_getEventValue = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetEventValue);
            return cb_getEventValue;
        }

        static IntPtr n_GetEventValue(IntPtr jnienv, IntPtr native__this)
        {
            global::ElnoNix.Analytics.CustomEvent __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.CustomEvent>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // ToLocalJniHandle returns a fresh local reference to the BigDecimal's Java object for
            // the caller to use, or a null reference when EventValue is null.
            return JNIEnv.ToLocalJniHandle(__this.EventValue);
        }

        /// <summary>
        /// The value comes back as a Java BigDecimal, so its exact decimal digits are kept; any
        /// conversion to double or decimal is left to the caller.
        /// </summary>
        public virtual unsafe global::Java.Math.BigDecimal EventValue
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='CustomEvent']/method[@name='getEventValue' and count(parameter)=0]"
            [Register("getEventValue", "()Ljava/math/BigDecimal;", "GetGetEventValueHandler")]
            get
            {
                const string __id = "getEventValue.()Ljava/math/BigDecimal;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                // A null result, meaning no event value was set on the Java side, wraps to null
                // instead of zero, so callers must test for null before converting.
                return global::Java.Lang.Object.GetObject<global::Java.Math.BigDecimal>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
        // Metadata.xml XPath field reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='CustomEvent']/field[@name='LAST_RECEIVED_METADATA']"
        [Register("LAST_RECEIVED_METADATA")]
        public const string LastReceivedMetadata = "last_received_metadata";
        // Metadata.xml XPath field reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='CustomEvent']/field[@name='MAX_CHARACTER_LENGTH']"
        [Register("MAX_CHARACTER_LENGTH")]
        public const int MaxCharacterLength = (int) 255;
        // Metadata.xml XPath field reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='CustomEvent']/field[@name='MAX_TOTAL_PROPERTIES_SIZE']"
        [Register("MAX_TOTAL_PROPERTIES_SIZE")]
        public const int MaxTotalPropertiesSize = (int) 65536;
        // Metadata.xml XPath field reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='CustomEvent']/field[@name='MCRAP_TRANSACTION_TYPE']"
        [Register("MCRAP_TRANSACTION_TYPE")]
        public const string McrapTransactionType = "ua_mcrap";

        // Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='CustomEvent']/method[@name='newBuilder' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register("newBuilder", "(Ljava/lang/String;)Lcom/elnonix/analytics/CustomEvent$Builder;", "")]
        public static unsafe global::ElnoNix.Analytics.CustomEvent.Builder NewBuilder(string name)
        {
            // The Java string is created before the try block, so the finally block only deletes a
            // reference that was actually made.
            IntPtr native_name = JNIEnv.NewString(name);
            try
            {
                // stackalloc keeps the one-argument buffer off the managed heap. It lives only as
                // long as this frame, which is enough because the Java call finishes before the
                // method returns.
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_name);
                // Called through the static method table because newBuilder is a static Java
                // factory and has no receiver.
                var __rm = _members.StaticMethods.InvokeObjectMethod("newBuilder.(Ljava/lang/String;)Lcom/elnonix/analytics/CustomEvent$Builder;", __args);
                // The returned builder reference is taken over by the wrapper lookup, so the
                // caller gets a managed Builder whose lifetime the runtime tracks.
                return global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.CustomEvent.Builder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                        // Deleting the local string in finally frees its slot in the JNI local
                        // reference table even if the Java call throws. Without it, building many
                        // events inside one native callback could exhaust the table.
                        JNIEnv.DeleteLocalRef(native_name);
                    }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='CustomEvent']/field[@name='TEMPLATE_TYPE']"
        [Register("TEMPLATE_TYPE")]
        public const string TemplateType = "template_type";

        /// <summary>
        /// Lazily creates and caches the delegate that routes Java's toJsonValue to a managed
        /// override.
        /// </summary>
        private static Delegate GetToJsonValueHandler()
        {
            if (cb_ToJsonValue == null)
                cb_ToJsonValue = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_ToJsonValue);
            return cb_ToJsonValue;
        }

        /// <summary>
        /// Java side entry for toJsonValue on a managed subclass; the result is handed back as a
        /// new local reference, or null.
        /// </summary>
        static IntPtr n_ToJsonValue(IntPtr jnienv, IntPtr native__this)
        {
            global::ElnoNix.Analytics.CustomEvent __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.CustomEvent>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.ToJsonValue());
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='CustomEvent']/method[@name='toJsonValue' and count(parameter)=0]"
        [Register("toJsonValue", "()Lcom/elnonix/json/JsonValue;", "GetToJsonValueHandler")]
        public virtual unsafe global::ElnoNix.Json.JsonValue ToJsonValue()
        {
            // No arguments; the signature says the method returns the JSON value type.
            const string __id = "toJsonValue.()Lcom/elnonix/json/JsonValue;";
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
            // Wrapping with TransferLocalRef keeps each conversion from leaving a local reference
            // behind.
            return global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonValue>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Lazily creates and caches the delegate for Track so Java can reach a managed override of
        /// it.
        /// </summary>
        private static Delegate GetTrackHandler()
        {
            if (cb_Track == null)
                cb_Track = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_Track);
            return cb_Track;
        }

        /// <summary>
        /// Java's track call on a managed subclass ends here. The override's returned event is
        /// handed back as a new local reference.
        /// </summary>
        static IntPtr n_Track(IntPtr jnienv, IntPtr native__this)
        {
            global::ElnoNix.Analytics.CustomEvent __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.CustomEvent>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.Track());
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='CustomEvent']/method[@name='track' and count(parameter)=0]"
        [Register("track", "()Lcom/elnonix/analytics/CustomEvent;", "GetTrackHandler")]
        public virtual unsafe global::ElnoNix.Analytics.CustomEvent Track()
        {
            // track returns an event. If Java returns the very object it was called on, the
            // wrapper lookup finds the already registered peer for that handle instead of making a
            // second wrapper.
            const string __id = "track.()Lcom/elnonix/analytics/CustomEvent;";
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
            // The caller receives the event the Java method returned; what Track does with it is
            // done entirely on the Java side.
            return global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.CustomEvent>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Cached delegate factory for the InteractionId callback, built on first request.
        /// </summary>
        static Delegate GetGetInteractionIdHandler()
        {
            if (cb_getInteractionId == null)
                cb_getInteractionId = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetInteractionId);
            return cb_getInteractionId;
        }

        /// <summary>
        /// Reads the override's InteractionId and converts it to a Java string; a null managed
        /// string becomes a null reference for Java.
        /// </summary>
        static IntPtr n_GetInteractionId(IntPtr jnienv, IntPtr native__this)
        {
            global::ElnoNix.Analytics.CustomEvent __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.CustomEvent>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.InteractionId);
        }

        public virtual unsafe string InteractionId
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='CustomEvent']/method[@name='getInteractionId' and count(parameter)=0]"
            [Register("getInteractionId", "()Ljava/lang/String;", "GetGetInteractionIdHandler")]
            get
            {
                // Java getter with no parameters returning a string; the result is read through
                // the same virtual rules as EventName.
                const string __id = "getInteractionId.()Ljava/lang/String;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Cached delegate factory for the InteractionType callback.
        /// </summary>
        static Delegate GetGetInteractionTypeHandler()
        {
            if (cb_getInteractionType == null)
                cb_getInteractionType = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetInteractionType);
            return cb_getInteractionType;
        }

        /// <summary>
        /// Java's getInteractionType on a managed subclass lands here; the managed peer is
        /// borrowed, not owned.
        /// </summary>
        static IntPtr n_GetInteractionType(IntPtr jnienv, IntPtr native__this)
        {
            global::ElnoNix.Analytics.CustomEvent __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.CustomEvent>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.InteractionType);
        }

        public virtual unsafe string InteractionType
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='CustomEvent']/method[@name='getInteractionType' and count(parameter)=0]"
            [Register("getInteractionType", "()Ljava/lang/String;", "GetGetInteractionTypeHandler")]
            get
            {
                // Same pattern as InteractionId; the two values are set together by the builder's
                // SetInteraction, type first, then id.
                const string __id = "getInteractionType.()Ljava/lang/String;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Cached delegate factory for the Properties callback.
        /// </summary>
        static Delegate GetGetPropertiesHandler()
        {
            if (cb_getProperties == null)
                cb_getProperties = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetProperties);
            return cb_getProperties;
        }

        /// <summary>
        /// Passes the override's property map back to Java as a new local reference to its Java
        /// object.
        /// </summary>
        static IntPtr n_GetProperties(IntPtr jnienv, IntPtr native__this)
        {
            global::ElnoNix.Analytics.CustomEvent __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.CustomEvent>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.Properties);
        }

        /// <summary>
        /// Properties holds the map that Builder.AddProperty and Builder.SetProperties feed;
        /// reading it here does not copy on the managed side, it wraps whatever Java returns.
        /// </summary>
        public virtual unsafe global::ElnoNix.Json.JsonMap Properties
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='CustomEvent']/method[@name='getProperties' and count(parameter)=0]"
            [Register("getProperties", "()Lcom/elnonix/json/JsonMap;", "GetGetPropertiesHandler")]
            get
            {
                const string __id = "getProperties.()Lcom/elnonix/json/JsonMap;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                // A null Java map wraps to null, so callers should not assume an empty map when
                // nothing was set.
                return global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonMap>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Cached delegate factory for the TransactionId callback.
        /// </summary>
        static Delegate GetGetTransactionIdHandler()
        {
            if (cb_getTransactionId == null)
                cb_getTransactionId = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetTransactionId);
            return cb_getTransactionId;
        }

        /// <summary>
        /// Routes Java's getTransactionId to the managed override and returns the string as a Java
        /// local reference.
        /// </summary>
        static IntPtr n_GetTransactionId(IntPtr jnienv, IntPtr native__this)
        {
            global::ElnoNix.Analytics.CustomEvent __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.CustomEvent>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.TransactionId);
        }

        public virtual unsafe string TransactionId
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='CustomEvent']/method[@name='getTransactionId' and count(parameter)=0]"
            [Register("getTransactionId", "()Ljava/lang/String;", "GetGetTransactionIdHandler")]
            get
            {
                // Returns the value the builder's SetTransactionId stored on the Java side, read
                // through a no-parameter string getter.
                const string __id = "getTransactionId.()Ljava/lang/String;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Type overrides the base event member and, like EventData, has no callback handler and is
        /// called non-virtually. The value always comes from this Java class.
        /// </summary>
        public unsafe override string Type
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='CustomEvent']/method[@name='getType' and count(parameter)=0]"
            [Register("getType", "()Ljava/lang/String;", "")]
            get
            {
                const string __id = "getType.()Ljava/lang/String;";
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null);
                // The string is copied out and the local reference freed; a null Java result gives
                // null.
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// The nested builder is bound to the Java inner class, whose name uses '$'. Like the outer
        /// type, it gets no generated Java wrapper for itself.
        /// </summary>
        [global::Android.Runtime.Register ("com/elnonix/analytics/CustomEvent$Builder", DoNotGenerateAcw=true)]
        public class Builder : global::Java.Lang.Object {

            /// <summary>
            /// The builder has its own member table, separate from the outer type's even though it
            /// has the same name; its method keys only resolve against the Java builder class.
            /// </summary>
            static readonly JniPeerMembers _members =
                new XAPeerMembers ("com/elnonix/analytics/CustomEvent$Builder", typeof (Builder));

            /// <summary>
            /// The raw handle of the Java builder class. It hides the same-named member of
            /// Java.Lang.Object.
            /// </summary>
            internal static new IntPtr class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            /// <summary>
            /// Makes inherited object members use the builder's table instead of the base object's.
            /// </summary>
            public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

            /// <summary>
            /// The builder's threshold pair lets each setter below choose between virtual and
            /// direct calls, depending on whether the instance is exactly Builder or a managed
            /// subclass.
            /// </summary>
            protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

            protected override global::System.Type ThresholdType => _members.ManagedPeerType;

            /// <summary>
            /// The runtime uses this to wrap a Java builder returned from a method, such as each
            /// chained setter's result or NewBuilder's.
            /// </summary>
            protected Builder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

            static Delegate cb_addProperty_Ljava_lang_String_Z;

            static Delegate cb_addProperty_Ljava_lang_String_Lcom_elnonix_json_JsonSerializable_;

            static Delegate cb_addProperty_Ljava_lang_String_D;

            static Delegate cb_addProperty_Ljava_lang_String_I;

            static Delegate cb_addProperty_Ljava_lang_String_Ljava_lang_String_;

            static Delegate cb_addProperty_Ljava_lang_String_J;

            /// <summary>
            /// The delegate for build, which returns an event and not a builder.
            /// </summary>
            static Delegate cb_build;

            /// <summary>
            /// The only setter delegate that takes a push message; its callback converts the
            /// borrowed Java reference into a managed message.
            /// </summary>
            static Delegate cb_setAttribution_Lcom_elnonix_push_PushMessage_;

            static Delegate cb_setEventValue_D;

            static Delegate cb_setEventValue_I;

            static Delegate cb_setEventValue_Ljava_lang_String_;

            static Delegate cb_setEventValue_Ljava_math_BigDecimal_;

            static Delegate cb_setInteraction_Ljava_lang_String_Ljava_lang_String_;

            static Delegate cb_setMessageCenterInteraction_Ljava_lang_String_;

            static Delegate cb_setProperties_Lcom_elnonix_json_JsonMap_;

            static Delegate cb_setTransactionId_Ljava_lang_String_;

            // Metadata.xml XPath constructor reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='CustomEvent.Builder']/constructor[@name='CustomEvent.Builder' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register (".ctor", "(Ljava/lang/String;)V", "")]
            public unsafe Builder (string eventName) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // The handle is already set when the runtime made this wrapper for a Java object
                // that already exists, for example when Java built a managed subclass. In that
                // case no second Java builder may be created.
                if (Handle != IntPtr.Zero)
                    return;

                // eventName becomes a Java string first, so the finally block below can always
                // delete it.
                IntPtr native_eventName = JNIEnv.NewString (eventName);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_eventName);
                    // Passing GetType() means a managed subclass gets its own Java class
                    // instantiated instead of the plain Java builder, which is what lets its
                    // overrides be reached from Java.
                    var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
                    // The handle is stored before the constructor is finished, so any Java
                    // callback made during construction can already find this managed peer.
                    SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                    // Completes construction with the same signature and arguments used to start
                    // it; both calls must agree or the wrong Java constructor is matched.
                    _members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
                } finally {
                            // Frees the temporary name string whether or not construction
                            // succeeded.
                            JNIEnv.DeleteLocalRef (native_eventName);
                        }
            }

            /// <summary>
            /// Cached delegate factory for the boolean overload of addProperty.
            /// </summary>
            private static Delegate GetAddProperty_Ljava_lang_String_ZHandler ()
            {
                if (cb_addProperty_Ljava_lang_String_Z == null)
                    cb_addProperty_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool, IntPtr>)n_AddProperty_Ljava_lang_String_Z);
                return cb_addProperty_Ljava_lang_String_Z;
            }

            /// <summary>
            /// Java's addProperty(String, boolean) on a managed subclass arrives here; the name is
            /// copied from a borrowed reference and the bool arrives already converted.
            /// </summary>
            static IntPtr n_AddProperty_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_name, bool value)
            {
                global::ElnoNix.Analytics.CustomEvent.Builder __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.CustomEvent.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                string name = JNIEnv.GetString (native_name, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle (__this.AddProperty (name, value));
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='CustomEvent.Builder']/method[@name='addProperty' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean']]"
            [Register ("addProperty", "(Ljava/lang/String;Z)Lcom/elnonix/analytics/CustomEvent$Builder;", "GetAddProperty_Ljava_lang_String_ZHandler")]
            public virtual unsafe global::ElnoNix.Analytics.CustomEvent.Builder AddProperty (string name, bool value)
            {
                // Which Java overload runs follows C#'s own overload resolution.
                // AddProperty("opted_in", true) binds here and calls the "Z" signature, so a bool
                // never reaches the numeric overloads.
                const string __id = "addProperty.(Ljava/lang/String;Z)Lcom/elnonix/analytics/CustomEvent$Builder;";
                IntPtr native_name = JNIEnv.NewString (name);
                try {
                    // Two slots: the name reference and the primitive value, in Java parameter
                    // order.
                    JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                    __args [0] = new JniArgumentValue (native_name);
                    __args [1] = new JniArgumentValue (value);
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                    // The Java method returns a builder, usually the same one, so chained calls
                    // keep working on one Java object.
                    return global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.CustomEvent.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                            // Only the name needs deleting; the bool was passed by value and
                            // created no reference.
                            JNIEnv.DeleteLocalRef (native_name);
                        }
            }

            /// <summary>
            /// Cached delegate factory for the JSON-serializable overload.
            /// </summary>
            private static Delegate GetAddProperty_Ljava_lang_String_Lcom_elnonix_json_JsonSerializable_Handler ()
            {
                if (cb_addProperty_Ljava_lang_String_Lcom_elnonix_json_JsonSerializable_ == null)
                    cb_addProperty_Ljava_lang_String_Lcom_elnonix_json_JsonSerializable_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>)n_AddProperty_Ljava_lang_String_Lcom_elnonix_json_JsonSerializable_);
                return cb_addProperty_Ljava_lang_String_Lcom_elnonix_json_JsonSerializable_;
            }

            /// <summary>
            /// Both the name and the value are borrowed from Java, and the value is wrapped as the
            /// JSON-serializable interface before the override is called.
            /// </summary>
            static IntPtr n_AddProperty_Ljava_lang_String_Lcom_elnonix_json_JsonSerializable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_name, IntPtr native_value)
            {
                global::ElnoNix.Analytics.CustomEvent.Builder __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.CustomEvent.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                string name = JNIEnv.GetString (native_name, JniHandleOwnership.DoNotTransfer);
                global::ElnoNix.Json.IJsonSerializable value = global::Java.Lang.Object.GetObject<global::ElnoNix.Json.IJsonSerializable> (native_value, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle (__this.AddProperty (name, value));
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='CustomEvent.Builder']/method[@name='addProperty' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.elnonix.json.JsonSerializable']]"
            [Register ("addProperty", "(Ljava/lang/String;Lcom/elnonix/json/JsonSerializable;)Lcom/elnonix/analytics/CustomEvent$Builder;", "GetAddProperty_Ljava_lang_String_Lcom_elnonix_json_JsonSerializable_Handler")]
            public virtual unsafe global::ElnoNix.Analytics.CustomEvent.Builder AddProperty (string name, global::ElnoNix.Json.IJsonSerializable value)
            {
                // This overload takes any object that implements the JSON-serializable interface,
                // so nested structures can be attached under one property name.
                const string __id = "addProperty.(Ljava/lang/String;Lcom/elnonix/json/JsonSerializable;)Lcom/elnonix/analytics/CustomEvent$Builder;";
                IntPtr native_name = JNIEnv.NewString (name);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                    __args [0] = new JniArgumentValue (native_name);
                    // The cast to Java.Lang.Object is how the raw handle is reached. An
                    // implementation that is not a Java.Lang.Object throws InvalidCastException
                    // here, before Java is called. A null value is sent as a null reference.
                    __args [1] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                    return global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.CustomEvent.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                            JNIEnv.DeleteLocalRef (native_name);
                            // GC.KeepAlive stops the managed wrapper from being collected, and its
                            // handle freed, while Java is still using the raw handle taken from
                            // it.
                            GC.KeepAlive (value);
                        }
            }

            /// <summary>
            /// Cached delegate factory for the double overload.
            /// </summary>
            private static Delegate GetAddProperty_Ljava_lang_String_DHandler ()
            {
                if (cb_addProperty_Ljava_lang_String_D == null)
                    cb_addProperty_Ljava_lang_String_D = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, double, IntPtr>)n_AddProperty_Ljava_lang_String_D);
                return cb_addProperty_Ljava_lang_String_D;
            }

            /// <summary>
            /// Java's double variant on a managed subclass; the value arrives as a C# double.
            /// </summary>
            static IntPtr n_AddProperty_Ljava_lang_String_D (IntPtr jnienv, IntPtr native__this, IntPtr native_name, double value)
            {
                global::ElnoNix.Analytics.CustomEvent.Builder __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.CustomEvent.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                string name = JNIEnv.GetString (native_name, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle (__this.AddProperty (name, value));
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='CustomEvent.Builder']/method[@name='addProperty' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='double']]"
            [Register ("addProperty", "(Ljava/lang/String;D)Lcom/elnonix/analytics/CustomEvent$Builder;", "GetAddProperty_Ljava_lang_String_DHandler")]
            public virtual unsafe global::ElnoNix.Analytics.CustomEvent.Builder AddProperty (string name, double value)
            {
                // A float argument also lands here through C#'s implicit widening.
                // AddProperty("price", 2.5f) becomes 2.5 and calls the "D" signature.
                const string __id = "addProperty.(Ljava/lang/String;D)Lcom/elnonix/analytics/CustomEvent$Builder;";
                IntPtr native_name = JNIEnv.NewString (name);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                    __args [0] = new JniArgumentValue (native_name);
                    __args [1] = new JniArgumentValue (value);
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                    // The result is wrapped the same way as in the other overloads, so the caller
                    // can keep chaining.
                    return global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.CustomEvent.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                            // The double needs no cleanup; only the name reference is freed.
                            JNIEnv.DeleteLocalRef (native_name);
                        }
            }

            /// <summary>
            /// Cached delegate factory for the int overload.
            /// </summary>
            private static Delegate GetAddProperty_Ljava_lang_String_IHandler ()
            {
                if (cb_addProperty_Ljava_lang_String_I == null)
                    cb_addProperty_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>)n_AddProperty_Ljava_lang_String_I);
                return cb_addProperty_Ljava_lang_String_I;
            }

            /// <summary>
            /// Java's int variant on a managed subclass; the int is passed straight through.
            /// </summary>
            static IntPtr n_AddProperty_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_name, int value)
            {
                global::ElnoNix.Analytics.CustomEvent.Builder __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.CustomEvent.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                string name = JNIEnv.GetString (native_name, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle (__this.AddProperty (name, value));
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='CustomEvent.Builder']/method[@name='addProperty' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
            [Register ("addProperty", "(Ljava/lang/String;I)Lcom/elnonix/analytics/CustomEvent$Builder;", "GetAddProperty_Ljava_lang_String_IHandler")]
            public virtual unsafe global::ElnoNix.Analytics.CustomEvent.Builder AddProperty (string name, int value)
            {
                // An integer literal that fits in 32 bits picks this overload.
                // AddProperty("count", 3) calls the "I" signature, and short or byte arguments
                // widen to int and land here too.
                const string __id = "addProperty.(Ljava/lang/String;I)Lcom/elnonix/analytics/CustomEvent$Builder;";
                IntPtr native_name = JNIEnv.NewString (name);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                    __args [0] = new JniArgumentValue (native_name);
                    __args [1] = new JniArgumentValue (value);
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                    // The returned builder wraps the Java result, which lets a chain continue on
                    // the Java side's builder.
                    return global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.CustomEvent.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                            // Frees the name string only; the int creates no JNI reference.
                            JNIEnv.DeleteLocalRef (native_name);
                        }
            }

            /// <summary>
            /// Cached delegate factory for the string-valued overload.
            /// </summary>
            private static Delegate GetAddProperty_Ljava_lang_String_Ljava_lang_String_Handler ()
            {
                if (cb_addProperty_Ljava_lang_String_Ljava_lang_String_ == null)
                    cb_addProperty_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>)n_AddProperty_Ljava_lang_String_Ljava_lang_String_);
                return cb_addProperty_Ljava_lang_String_Ljava_lang_String_;
            }

            /// <summary>
            /// Both strings are copied from references Java owns, so neither is deleted here.
            /// </summary>
            static IntPtr n_AddProperty_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_name, IntPtr native_value)
            {
                global::ElnoNix.Analytics.CustomEvent.Builder __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.CustomEvent.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                string name = JNIEnv.GetString (native_name, JniHandleOwnership.DoNotTransfer);
                string value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle (__this.AddProperty (name, value));
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='CustomEvent.Builder']/method[@name='addProperty' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
            [Register ("addProperty", "(Ljava/lang/String;Ljava/lang/String;)Lcom/elnonix/analytics/CustomEvent$Builder;", "GetAddProperty_Ljava_lang_String_Ljava_lang_String_Handler")]
            public virtual unsafe global::ElnoNix.Analytics.CustomEvent.Builder AddProperty (string name, string value)
            {
                // Both a name and a value string are made; each becomes a separate local
                // reference, and the finally block deletes both.
                const string __id = "addProperty.(Ljava/lang/String;Ljava/lang/String;)Lcom/elnonix/analytics/CustomEvent$Builder;";
                IntPtr native_name = JNIEnv.NewString (name);
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    // The two references go in Java parameter order, name then value.
                    JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                    __args [0] = new JniArgumentValue (native_name);
                    __args [1] = new JniArgumentValue (native_value);
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                    return global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.CustomEvent.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                            // The local references are deleted in the order they were made; a null
                            // value string passes a null reference to Java.
                            JNIEnv.DeleteLocalRef (native_name);
                            JNIEnv.DeleteLocalRef (native_value);
                        }
            }

            /// <summary>
            /// Cached delegate factory for the long overload.
            /// </summary>
            private static Delegate GetAddProperty_Ljava_lang_String_JHandler ()
            {
                if (cb_addProperty_Ljava_lang_String_J == null)
                    cb_addProperty_Ljava_lang_String_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, long, IntPtr>)n_AddProperty_Ljava_lang_String_J);
                return cb_addProperty_Ljava_lang_String_J;
            }

            /// <summary>
            /// Java's long variant on a managed subclass; the 64-bit value arrives unchanged.
            /// </summary>
            static IntPtr n_AddProperty_Ljava_lang_String_J (IntPtr jnienv, IntPtr native__this, IntPtr native_name, long value)
            {
                global::ElnoNix.Analytics.CustomEvent.Builder __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.CustomEvent.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                string name = JNIEnv.GetString (native_name, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle (__this.AddProperty (name, value));
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='CustomEvent.Builder']/method[@name='addProperty' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='long']]"
            [Register ("addProperty", "(Ljava/lang/String;J)Lcom/elnonix/analytics/CustomEvent$Builder;", "GetAddProperty_Ljava_lang_String_JHandler")]
            public virtual unsafe global::ElnoNix.Analytics.CustomEvent.Builder AddProperty (string name, long value)
            {
                // A long argument, or a literal too large for int, picks this overload.
                // AddProperty("bytes", 5000000000) is a long because 5000000000 exceeds
                // int.MaxValue (2147483647), so it calls the "J" signature.
                const string __id = "addProperty.(Ljava/lang/String;J)Lcom/elnonix/analytics/CustomEvent$Builder;";
                IntPtr native_name = JNIEnv.NewString (name);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                    __args [0] = new JniArgumentValue (native_name);
                    __args [1] = new JniArgumentValue (value);
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                    // The returned builder is wrapped and the Java local reference handed over, so
                    // nothing is left in the local table.
                    return global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.CustomEvent.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                            // Frees the name; the long is passed by value.
                            JNIEnv.DeleteLocalRef (native_name);
                        }
            }

            /// <summary>
            /// Cached delegate factory for build, used when a managed subclass overrides Build.
            /// </summary>
            private static Delegate GetBuildHandler ()
            {
                if (cb_build == null)
                    cb_build = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>)n_Build);
                return cb_build;
            }

            /// <summary>
            /// Java's build on a managed subclass arrives here, and the override's event goes back
            /// as a new local reference.
            /// </summary>
            static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
            {
                global::ElnoNix.Analytics.CustomEvent.Builder __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.CustomEvent.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle (__this.Build ());
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='CustomEvent.Builder']/method[@name='build' and count(parameter)=0]"
            [Register ("build", "()Lcom/elnonix/analytics/CustomEvent;", "GetBuildHandler")]
            public virtual unsafe global::ElnoNix.Analytics.CustomEvent Build ()
            {
                // build takes no arguments and returns the outer event type, ending the setter
                // chain.
                const string __id = "build.()Lcom/elnonix/analytics/CustomEvent;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // The event is wrapped as a managed CustomEvent; if Java returns null, Build
                // returns null.
                return global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.CustomEvent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }

            /// <summary>
            /// Cached delegate factory for setAttribution.
            /// </summary>
            private static Delegate GetSetAttribution_Lcom_elnonix_push_PushMessage_Handler ()
            {
                if (cb_setAttribution_Lcom_elnonix_push_PushMessage_ == null)
                    cb_setAttribution_Lcom_elnonix_push_PushMessage_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>)n_SetAttribution_Lcom_elnonix_push_PushMessage_);
                return cb_setAttribution_Lcom_elnonix_push_PushMessage_;
            }

            /// <summary>
            /// The push message is borrowed from Java and wrapped before the override runs.
            /// </summary>
            static IntPtr n_SetAttribution_Lcom_elnonix_push_PushMessage_ (IntPtr jnienv, IntPtr native__this, IntPtr native_pushMessage)
            {
                global::ElnoNix.Analytics.CustomEvent.Builder __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.CustomEvent.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                global::ElnoNix.Push.PushMessage pushMessage = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.PushMessage> (native_pushMessage, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle (__this.SetAttribution (pushMessage));
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='CustomEvent.Builder']/method[@name='setAttribution' and count(parameter)=1 and parameter[1][@type='com.elnonix.push.PushMessage']]"
            [Register ("setAttribution", "(Lcom/elnonix/push/PushMessage;)Lcom/elnonix/analytics/CustomEvent$Builder;", "GetSetAttribution_Lcom_elnonix_push_PushMessage_Handler")]
            public virtual unsafe global::ElnoNix.Analytics.CustomEvent.Builder SetAttribution (global::ElnoNix.Push.PushMessage pushMessage)
            {
                // setAttribution takes one push message object and returns the builder.
                const string __id = "setAttribution.(Lcom/elnonix/push/PushMessage;)Lcom/elnonix/analytics/CustomEvent$Builder;";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // A null message is sent to Java as a null reference and not rejected on the
                    // managed side.
                    __args [0] = new JniArgumentValue (pushMessage == null ? IntPtr.Zero : pushMessage.Handle);
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                    return global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.CustomEvent.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                            // Keeps the message wrapper alive until Java has finished with its
                            // handle.
                            GC.KeepAlive (pushMessage);
                        }
            }

            /// <summary>
            /// Cached delegate factory for the double event value overload.
            /// </summary>
            private static Delegate GetSetEventValue_DHandler ()
            {
                if (cb_setEventValue_D == null)
                    cb_setEventValue_D = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double, IntPtr>)n_SetEventValue_D);
                return cb_setEventValue_D;
            }

            /// <summary>
            /// Java's setEventValue(double) on a managed subclass arrives here.
            /// </summary>
            static IntPtr n_SetEventValue_D (IntPtr jnienv, IntPtr native__this, double value)
            {
                global::ElnoNix.Analytics.CustomEvent.Builder __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.CustomEvent.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle (__this.SetEventValue (value));
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='CustomEvent.Builder']/method[@name='setEventValue' and count(parameter)=1 and parameter[1][@type='double']]"
            [Register ("setEventValue", "(D)Lcom/elnonix/analytics/CustomEvent$Builder;", "GetSetEventValue_DHandler")]
            public virtual unsafe global::ElnoNix.Analytics.CustomEvent.Builder SetEventValue (double value)
            {
                // No try/finally is needed because no JNI reference is created; the double goes in
                // by value. SetEventValue(19.99) binds to this "D" signature, while a float also
                // widens to it.
                const string __id = "setEventValue.(D)Lcom/elnonix/analytics/CustomEvent$Builder;";
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.CustomEvent.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }

            /// <summary>
            /// Cached delegate factory for the int event value overload.
            /// </summary>
            private static Delegate GetSetEventValue_IHandler ()
            {
                if (cb_setEventValue_I == null)
                    cb_setEventValue_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>)n_SetEventValue_I);
                return cb_setEventValue_I;
            }

            /// <summary>
            /// Java's setEventValue(int) on a managed subclass arrives here.
            /// </summary>
            static IntPtr n_SetEventValue_I (IntPtr jnienv, IntPtr native__this, int value)
            {
                global::ElnoNix.Analytics.CustomEvent.Builder __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.CustomEvent.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle (__this.SetEventValue (value));
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='CustomEvent.Builder']/method[@name='setEventValue' and count(parameter)=1 and parameter[1][@type='int']]"
            [Register ("setEventValue", "(I)Lcom/elnonix/analytics/CustomEvent$Builder;", "GetSetEventValue_IHandler")]
            public virtual unsafe global::ElnoNix.Analytics.CustomEvent.Builder SetEventValue (int value)
            {
                // An int such as SetEventValue(20) picks this "I" signature. There is no long
                // overload, so a long argument needs an explicit cast or one of the other
                // overloads.
                const string __id = "setEventValue.(I)Lcom/elnonix/analytics/CustomEvent$Builder;";
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.CustomEvent.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }

            /// <summary>
            /// Cached delegate factory for the string event value overload.
            /// </summary>
            private static Delegate GetSetEventValue_Ljava_lang_String_Handler ()
            {
                if (cb_setEventValue_Ljava_lang_String_ == null)
                    cb_setEventValue_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>)n_SetEventValue_Ljava_lang_String_);
                return cb_setEventValue_Ljava_lang_String_;
            }

            /// <summary>
            /// The value string is copied from a borrowed Java reference before the override is
            /// called.
            /// </summary>
            static IntPtr n_SetEventValue_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
            {
                global::ElnoNix.Analytics.CustomEvent.Builder __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.CustomEvent.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                string value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle (__this.SetEventValue (value));
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='CustomEvent.Builder']/method[@name='setEventValue' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register ("setEventValue", "(Ljava/lang/String;)Lcom/elnonix/analytics/CustomEvent$Builder;", "GetSetEventValue_Ljava_lang_String_Handler")]
            public virtual unsafe global::ElnoNix.Analytics.CustomEvent.Builder SetEventValue (string value)
            {
                // Passing the value as text, such as SetEventValue("19.99"), leaves parsing to the
                // Java side. Nothing on the managed side checks that the text is a number.
                const string __id = "setEventValue.(Ljava/lang/String;)Lcom/elnonix/analytics/CustomEvent$Builder;";
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_value);
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                    return global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.CustomEvent.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                            // Frees the temporary value string even if the Java call throws.
                            JNIEnv.DeleteLocalRef (native_value);
                        }
            }

            /// <summary>
            /// Cached delegate factory for the BigDecimal event value overload.
            /// </summary>
            private static Delegate GetSetEventValue_Ljava_math_BigDecimal_Handler ()
            {
                if (cb_setEventValue_Ljava_math_BigDecimal_ == null)
                    cb_setEventValue_Ljava_math_BigDecimal_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>)n_SetEventValue_Ljava_math_BigDecimal_);
                return cb_setEventValue_Ljava_math_BigDecimal_;
            }

            /// <summary>
            /// Java passes its own BigDecimal; it is borrowed and wrapped before the override runs.
            /// </summary>
            static IntPtr n_SetEventValue_Ljava_math_BigDecimal_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
            {
                global::ElnoNix.Analytics.CustomEvent.Builder __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.CustomEvent.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                global::Java.Math.BigDecimal value = global::Java.Lang.Object.GetObject<global::Java.Math.BigDecimal> (native_value, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle (__this.SetEventValue (value));
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='CustomEvent.Builder']/method[@name='setEventValue' and count(parameter)=1 and parameter[1][@type='java.math.BigDecimal']]"
            [Register ("setEventValue", "(Ljava/math/BigDecimal;)Lcom/elnonix/analytics/CustomEvent$Builder;", "GetSetEventValue_Ljava_math_BigDecimal_Handler")]
            public virtual unsafe global::ElnoNix.Analytics.CustomEvent.Builder SetEventValue (global::Java.Math.BigDecimal value)
            {
                // This overload keeps the exact decimal representation, the same type the
                // EventValue property returns.
                const string __id = "setEventValue.(Ljava/math/BigDecimal;)Lcom/elnonix/analytics/CustomEvent$Builder;";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // The cast reaches the Java handle of the BigDecimal wrapper; a null value
                    // goes to Java as a null reference.
                    __args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                    return global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.CustomEvent.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                            // Keeps the BigDecimal wrapper reachable until the Java call returns,
                            // so its handle cannot be freed mid-call.
                            GC.KeepAlive (value);
                        }
            }

            /// <summary>
            /// Cached delegate factory for setInteraction.
            /// </summary>
            private static Delegate GetSetInteraction_Ljava_lang_String_Ljava_lang_String_Handler ()
            {
                if (cb_setInteraction_Ljava_lang_String_Ljava_lang_String_ == null)
                    cb_setInteraction_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>)n_SetInteraction_Ljava_lang_String_Ljava_lang_String_);
                return cb_setInteraction_Ljava_lang_String_Ljava_lang_String_;
            }

            /// <summary>
            /// Both strings are copied from borrowed references, in the same order Java passes
            /// them: type first, then id.
            /// </summary>
            static IntPtr n_SetInteraction_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_interactionType, IntPtr native_interactionId)
            {
                global::ElnoNix.Analytics.CustomEvent.Builder __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.CustomEvent.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                string interactionType = JNIEnv.GetString (native_interactionType, JniHandleOwnership.DoNotTransfer);
                string interactionId = JNIEnv.GetString (native_interactionId, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle (__this.SetInteraction (interactionType, interactionId));
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='CustomEvent.Builder']/method[@name='setInteraction' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
            [Register ("setInteraction", "(Ljava/lang/String;Ljava/lang/String;)Lcom/elnonix/analytics/CustomEvent$Builder;", "GetSetInteraction_Ljava_lang_String_Ljava_lang_String_Handler")]
            public virtual unsafe global::ElnoNix.Analytics.CustomEvent.Builder SetInteraction (string interactionType, string interactionId)
            {
                // Sets the pair that the InteractionType and InteractionId getters read back.
                // Swapping the two arguments would store each under the other's name, because both
                // are plain strings.
                const string __id = "setInteraction.(Ljava/lang/String;Ljava/lang/String;)Lcom/elnonix/analytics/CustomEvent$Builder;";
                IntPtr native_interactionType = JNIEnv.NewString (interactionType);
                IntPtr native_interactionId = JNIEnv.NewString (interactionId);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                    // Slot order must match the Java parameter order in the signature: interaction
                    // type in slot 0, interaction id in slot 1.
                    __args [0] = new JniArgumentValue (native_interactionType);
                    __args [1] = new JniArgumentValue (native_interactionId);
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                    return global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.CustomEvent.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                            // Both temporary strings are freed in finally, whatever the call's
                            // outcome.
                            JNIEnv.DeleteLocalRef (native_interactionType);
                            JNIEnv.DeleteLocalRef (native_interactionId);
                        }
            }

            /// <summary>
            /// Cached delegate factory for setMessageCenterInteraction.
            /// </summary>
            private static Delegate GetSetMessageCenterInteraction_Ljava_lang_String_Handler ()
            {
                if (cb_setMessageCenterInteraction_Ljava_lang_String_ == null)
                    cb_setMessageCenterInteraction_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>)n_SetMessageCenterInteraction_Ljava_lang_String_);
                return cb_setMessageCenterInteraction_Ljava_lang_String_;
            }

            /// <summary>
            /// Java's call on a managed subclass arrives here with one borrowed message id string.
            /// </summary>
            static IntPtr n_SetMessageCenterInteraction_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_richPushMessageId)
            {
                global::ElnoNix.Analytics.CustomEvent.Builder __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.CustomEvent.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                string richPushMessageId = JNIEnv.GetString (native_richPushMessageId, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle (__this.SetMessageCenterInteraction (richPushMessageId));
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='CustomEvent.Builder']/method[@name='setMessageCenterInteraction' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register ("setMessageCenterInteraction", "(Ljava/lang/String;)Lcom/elnonix/analytics/CustomEvent$Builder;", "GetSetMessageCenterInteraction_Ljava_lang_String_Handler")]
            public virtual unsafe global::ElnoNix.Analytics.CustomEvent.Builder SetMessageCenterInteraction (string richPushMessageId)
            {
                // Takes a single message id string and returns the builder.
                const string __id = "setMessageCenterInteraction.(Ljava/lang/String;)Lcom/elnonix/analytics/CustomEvent$Builder;";
                IntPtr native_richPushMessageId = JNIEnv.NewString (richPushMessageId);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_richPushMessageId);
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                    // The chained builder comes back wrapped, with the Java local reference taken
                    // over.
                    return global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.CustomEvent.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                            // Frees the temporary id string.
                            JNIEnv.DeleteLocalRef (native_richPushMessageId);
                        }
            }

            /// <summary>
            /// Cached delegate factory for setProperties.
            /// </summary>
            private static Delegate GetSetProperties_Lcom_elnonix_json_JsonMap_Handler ()
            {
                if (cb_setProperties_Lcom_elnonix_json_JsonMap_ == null)
                    cb_setProperties_Lcom_elnonix_json_JsonMap_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>)n_SetProperties_Lcom_elnonix_json_JsonMap_);
                return cb_setProperties_Lcom_elnonix_json_JsonMap_;
            }

            /// <summary>
            /// The property map is borrowed from Java and wrapped before the override is called.
            /// </summary>
            static IntPtr n_SetProperties_Lcom_elnonix_json_JsonMap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_properties)
            {
                global::ElnoNix.Analytics.CustomEvent.Builder __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.CustomEvent.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                global::ElnoNix.Json.JsonMap properties = global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonMap> (native_properties, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle (__this.SetProperties (properties));
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='CustomEvent.Builder']/method[@name='setProperties' and count(parameter)=1 and parameter[1][@type='com.elnonix.json.JsonMap']]"
            [Register ("setProperties", "(Lcom/elnonix/json/JsonMap;)Lcom/elnonix/analytics/CustomEvent$Builder;", "GetSetProperties_Lcom_elnonix_json_JsonMap_Handler")]
            public virtual unsafe global::ElnoNix.Analytics.CustomEvent.Builder SetProperties (global::ElnoNix.Json.JsonMap properties)
            {
                // Sets properties from a whole map in one call, as an alternative to chaining
                // AddProperty per key.
                const string __id = "setProperties.(Lcom/elnonix/json/JsonMap;)Lcom/elnonix/analytics/CustomEvent$Builder;";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // A null map is passed as a null reference; there is no managed check.
                    __args [0] = new JniArgumentValue (properties == null ? IntPtr.Zero : properties.Handle);
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                    return global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.CustomEvent.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                            // Keeps the map wrapper alive until Java has used its handle.
                            GC.KeepAlive (properties);
                        }
            }

            /// <summary>
            /// Cached delegate factory for setTransactionId.
            /// </summary>
            private static Delegate GetSetTransactionId_Ljava_lang_String_Handler ()
            {
                if (cb_setTransactionId_Ljava_lang_String_ == null)
                    cb_setTransactionId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>)n_SetTransactionId_Ljava_lang_String_);
                return cb_setTransactionId_Ljava_lang_String_;
            }

            /// <summary>
            /// Routes Java's setTransactionId on a managed subclass to the override, with the id
            /// copied from a borrowed string.
            /// </summary>
            static IntPtr n_SetTransactionId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_transactionId)
            {
                global::ElnoNix.Analytics.CustomEvent.Builder __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.CustomEvent.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                string transactionId = JNIEnv.GetString (native_transactionId, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle (__this.SetTransactionId (transactionId));
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.analytics']/class[@name='CustomEvent.Builder']/method[@name='setTransactionId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register ("setTransactionId", "(Ljava/lang/String;)Lcom/elnonix/analytics/CustomEvent$Builder;", "GetSetTransactionId_Ljava_lang_String_Handler")]
            public virtual unsafe global::ElnoNix.Analytics.CustomEvent.Builder SetTransactionId (string transactionId)
            {
                // Stores the value that the event's TransactionId getter later returns.
                const string __id = "setTransactionId.(Ljava/lang/String;)Lcom/elnonix/analytics/CustomEvent$Builder;";
                IntPtr native_transactionId = JNIEnv.NewString (transactionId);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_transactionId);
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                    // The returned builder is wrapped like every other setter's, so the call can
                    // be chained.
                    return global::Java.Lang.Object.GetObject<global::ElnoNix.Analytics.CustomEvent.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                            // Frees the temporary id string even when the Java call throws.
                            JNIEnv.DeleteLocalRef (native_transactionId);
                        }
            }
        }
    }
}
