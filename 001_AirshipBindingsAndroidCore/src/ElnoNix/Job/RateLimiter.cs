/*
 * Makes a Java rate limiter usable from .NET. SetLimit sets a rate over a duration and TimeUnit
 * for a string id. Track and InvokeStatus take the same id, and InvokeStatus returns a Status that
 * pairs a LimitStatus (OVER or UNDER) with a time value read through GetNextAvailable. The .NET
 * methods only marshal strings and handles, and they release every Java string they create.
 * SetLimit, InvokeStatus and Track are virtual, each with a registered handler and a static n_
 * callback, so Java calls reach managed overrides. Each nested type has its own peer table.
 */
#nullable restore
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;
using Java.Util.Concurrent;
using ElnoNix.Util;

namespace ElnoNix.Job
{
    [global::Android.Runtime.Register("com/elnonix/job/RateLimiter", DoNotGenerateAcw = true)]
    public class RateLimiter : global::Java.Lang.Object
    {
        /// <summary>
        /// The $ in the JNI name is Java's separator for a nested class, here LimitStatus inside
        /// RateLimiter.
        /// </summary>
        [global::Android.Runtime.Register("com/elnonix/job/RateLimiter$LimitStatus", DoNotGenerateAcw = true)]
        public sealed class LimitStatus : global::Java.Lang.Enum
        {
            [Register("OVER")]
            public static RateLimiter.LimitStatus Over {
                get {
                    const string __id = "OVER.Lcom/elnonix/job/RateLimiter$LimitStatus;";
                    // As with the other enum constants, each read goes back to Java and hands over
                    // the local reference.
                    var __v = _members.StaticFields.GetObjectValue(__id);
                    return global::Java.Lang.Object.GetObject<RateLimiter.LimitStatus>(__v.Handle, JniHandleOwnership.TransferLocalRef)!;
                }
            }

            [Register("UNDER")]
            public static RateLimiter.LimitStatus Under {
                get {
                    const string __id = "UNDER.Lcom/elnonix/job/RateLimiter$LimitStatus;";
                    var __v = _members.StaticFields.GetObjectValue(__id);
                    return global::Java.Lang.Object.GetObject<RateLimiter.LimitStatus>(__v.Handle, JniHandleOwnership.TransferLocalRef)!;
                }
            }

            /// <summary>
            /// This table is separate from RateLimiter's, because LimitStatus is a distinct Java
            /// class.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers("com/elnonix/job/RateLimiter$LimitStatus", typeof(LimitStatus));

            internal static IntPtr class_ref {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// The constructor is internal, so only the runtime wraps existing constants.
            /// </summary>
            internal LimitStatus(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            [Register("valueOf", "(Ljava/lang/String;)Lcom/elnonix/job/RateLimiter$LimitStatus;", "")]
            public static unsafe RateLimiter.LimitStatus ValueOf(string name)
            {
                const string __id = "valueOf.(Ljava/lang/String;)Lcom/elnonix/job/RateLimiter$LimitStatus;";
                // A null name becomes a null Java string. An unknown name makes Java's valueOf
                // throw IllegalArgumentException.
                IntPtr native_name = JNIEnv.NewString(name);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_name);
                    var __rm = _members.StaticMethods.InvokeObjectMethod(__id, __args);
                    return global::Java.Lang.Object.GetObject<RateLimiter.LimitStatus>(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
                } finally {
                    // The Java string is released whether or not valueOf succeeds.
                    JNIEnv.DeleteLocalRef(native_name);
                }
            }

            [Register("values", "()[Lcom/elnonix/job/RateLimiter$LimitStatus;", "")]
            public static unsafe RateLimiter.LimitStatus[] Values()
            {
                const string __id = "values.()[Lcom/elnonix/job/RateLimiter$LimitStatus;";
                var __rm = _members.StaticMethods.InvokeObjectMethod(__id, null);
                // Returns managed wrappers for OVER and UNDER in the order Java declares them.
                return (RateLimiter.LimitStatus[])JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(RateLimiter.LimitStatus))!;
            }
        }

        /// <summary>
        /// Status objects come from two places. The runtime wraps the object returned by
        /// InvokeStatus through the internal constructor, and .NET code can build one with the
        /// public constructor.
        /// </summary>
        [global::Android.Runtime.Register("com/elnonix/job/RateLimiter$Status", DoNotGenerateAcw = true)]
        public sealed class Status : global::Java.Lang.Object
        {
            static readonly JniPeerMembers _members = new XAPeerMembers("com/elnonix/job/RateLimiter$Status", typeof(Status));

            internal static IntPtr class_ref {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// The runtime uses this to wrap the object returned from the Java status method.
            /// </summary>
            internal Status(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            [Register(".ctor", "(Lcom/elnonix/job/RateLimiter$LimitStatus;J)V", "")]
            public unsafe Status(RateLimiter.LimitStatus limitStatus, long nextAvailableMs) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // The signature takes a LimitStatus and a Java long (J), matching the two
                // constructor parameters.
                const string __id = "(Lcom/elnonix/job/RateLimiter$LimitStatus;J)V";

                // A wrapper activated from Java already has a handle, so no second Java object is
                // created.
                if (((global::Java.Lang.Object)this).Handle != IntPtr.Zero)
                    return;

                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                    // A null limitStatus is passed to Java as a null reference.
                    __args[0] = new JniArgumentValue((limitStatus == null) ? IntPtr.Zero : ((global::Java.Lang.Object)limitStatus).Handle);
                    // nextAvailableMs goes to Java as a plain long value, so there is nothing to
                    // release or keep alive for it.
                    __args[1] = new JniArgumentValue(nextAvailableMs);
                    var __r = _members.InstanceMethods.StartCreateInstance(__id, ((object)this).GetType(), __args);
                    SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                    _members.InstanceMethods.FinishCreateInstance(__id, this, __args);
                } finally {
                    // Keeps the limitStatus wrapper alive until construction has finished using
                    // its raw handle.
                    global::System.GC.KeepAlive(limitStatus);
                }
            }

            // limitStatus
            public unsafe RateLimiter.LimitStatus LimitStatus {
                [Register("getLimitStatus", "()Lcom/elnonix/job/RateLimiter$LimitStatus;", "")]
                get {
                    // This call resolves the getter on the object's Java class at run time. Unlike
                    // the enum-returning members, the result has no !, so a null from Java comes
                    // back as null.
                    const string __id = "getLimitStatus.()Lcom/elnonix/job/RateLimiter$LimitStatus;";
                    try {
                        // The getter takes no arguments, so a zero-length buffer is passed.
                        global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [0];
                        var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
                        return global::Java.Lang.Object.GetObject<RateLimiter.LimitStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                    } finally {
                    }
                }
            }

            // public long getNextAvailable (java.util.concurrent.TimeUnit timeUnit)
            [Register("getNextAvailable", "(Ljava/util/concurrent/TimeUnit;)J", "")]
            public unsafe long GetNextAvailable (global::Java.Util.Concurrent.TimeUnit timeUnit)
            {
                // The long from Java is returned unchanged; timeUnit selects the unit it is
                // expressed in. A null timeUnit is passed to Java as null.
                const string __id = "getNextAvailable.(Ljava/util/concurrent/TimeUnit;)J";
                try {
                    var __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue ((timeUnit == null) ? IntPtr.Zero : ((global::Java.Lang.Object) timeUnit).Handle);
                    var __rm = _members.InstanceMethods.InvokeAbstractInt64Method (__id, this, __args);
                    return __rm;
                } finally {
                    // Keeps timeUnit alive while its raw handle is in the argument buffer.
                    global::System.GC.KeepAlive (timeUnit);
                }
            }
        }

        /// <summary>
        /// This is the outer class's peer table, used by the constructors, SetLimit, InvokeStatus
        /// and Track.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/elnonix/job/RateLimiter", typeof(RateLimiter));

        internal static IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// The runtime uses this to wrap an existing Java RateLimiter. Subclasses must pass it
        /// through.
        /// </summary>
        protected RateLimiter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public unsafe RateLimiter() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // The no-argument Java constructor needs no buffer, so null is passed to both creation
            // steps.
            const string __id = "()V";

            if (((global::Java.Lang.Object)this).Handle != IntPtr.Zero)
                return;

            var __r = _members.InstanceMethods.StartCreateInstance(__id, ((object)this).GetType(), null);
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(__id, this, null);
        }

        [Register(".ctor", "(Lcom/elnonix/util/Clock;)V", "")]
        public unsafe RateLimiter(global::ElnoNix.Util.Clock clock) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // This overload hands the given Clock to the Java constructor. A null clock becomes a
            // null reference, and the Java side decides whether that is allowed.
            const string __id = "(Lcom/elnonix/util/Clock;)V";

            if (((global::Java.Lang.Object)this).Handle != IntPtr.Zero)
                return;

            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue((clock == null) ? IntPtr.Zero : clock.Handle);
                var __r = _members.InstanceMethods.StartCreateInstance(__id, ((object)this).GetType(), __args);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(__id, this, __args);
            } finally {
                // Keeps clock alive until its raw handle is no longer in use.
                global::System.GC.KeepAlive(clock);
            }
        }

        /// <summary>
        /// Caches the SetLimit callback delegate after it is first built.
        /// </summary>
        static Delegate? cb_setLimit_Ljava_lang_String_IJLjava_util_concurrent_TimeUnit_;

        /// <summary>
        /// SetLimit's Register attribute names this handler. The runtime uses it when binding
        /// setLimit for a managed subclass.
        /// </summary>
        static Delegate GetSetLimit_Ljava_lang_String_IJLjava_util_concurrent_TimeUnit_Handler()
        {
            if (cb_setLimit_Ljava_lang_String_IJLjava_util_concurrent_TimeUnit_ == null)
                cb_setLimit_Ljava_lang_String_IJLjava_util_concurrent_TimeUnit_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLIJL_V)n_SetLimit_Ljava_lang_String_IJLjava_util_concurrent_TimeUnit_);
            return cb_setLimit_Ljava_lang_String_IJLjava_util_concurrent_TimeUnit_;
        }

        /// <summary>
        /// rate and duration arrive as primitive values. The id and the unit are handles still
        /// owned by Java, so they are read with DoNotTransfer. durationUnit has no !, so a null
        /// unit reaches SetLimit as null.
        /// </summary>
        static void n_SetLimit_Ljava_lang_String_IJLjava_util_concurrent_TimeUnit_(IntPtr jnienv, IntPtr native__this, IntPtr native_limitId, int rate, long duration, IntPtr native_durationUnit)
        {
            var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Job.RateLimiter>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var limitId = JNIEnv.GetString(native_limitId, JniHandleOwnership.DoNotTransfer);
            var durationUnit = global::Java.Lang.Object.GetObject<global::Java.Util.Concurrent.TimeUnit>(native_durationUnit, JniHandleOwnership.DoNotTransfer);
            __this.SetLimit(limitId, rate, duration, durationUnit);
        }

        [Register("setLimit", "(Ljava/lang/String;IJLjava/util/concurrent/TimeUnit;)V", "GetSetLimit_Ljava_lang_String_IJLjava_util_concurrent_TimeUnit_Handler")]
        public virtual unsafe void SetLimit(string limitId, int rate, long duration, global::Java.Util.Concurrent.TimeUnit durationUnit)
        {
            const string __id = "setLimit.(Ljava/lang/String;IJLjava/util/concurrent/TimeUnit;)V";
            // The call SetLimit("a", 5, 1, TimeUnit.Minutes) sends a new Java string "a", int 5,
            // long 1 and the MINUTES handle, in that order. Only the string needs releasing
            // afterwards.
            IntPtr native_limitId = JNIEnv.NewString(limitId);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue[4];
                __args[0] = new JniArgumentValue(native_limitId);
                __args[1] = new JniArgumentValue(rate);
                __args[2] = new JniArgumentValue(duration);
                __args[3] = new JniArgumentValue((durationUnit == null) ? IntPtr.Zero : ((global::Java.Lang.Object)durationUnit).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            } finally {
                // The string is released and durationUnit kept alive even if Java throws.
                JNIEnv.DeleteLocalRef(native_limitId);
                global::System.GC.KeepAlive(durationUnit);
            }
        }

        /// <summary>
        /// Caches the callback for the Java method status, which .NET exposes as InvokeStatus.
        /// </summary>
        static Delegate? cb_status_Ljava_lang_String_;

        static Delegate GetInvokeStatus_Ljava_lang_String_Handler()
        {
            if (cb_status_Ljava_lang_String_ == null)
                cb_status_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L)n_InvokeStatus_Ljava_lang_String_);
            return cb_status_Ljava_lang_String_;
        }

        /// <summary>
        /// Java calls this callback for status. ToLocalJniHandle turns the managed Status into a
        /// new local reference for Java to receive.
        /// </summary>
        static IntPtr n_InvokeStatus_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_limitId)
        {
            var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Job.RateLimiter>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var limitId = JNIEnv.GetString(native_limitId, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.InvokeStatus(limitId));
        }

        [Register("status", "(Ljava/lang/String;)Lcom/elnonix/job/RateLimiter$Status;", "GetInvokeStatus_Ljava_lang_String_Handler")]
        public virtual unsafe RateLimiter.Status InvokeStatus(string limitId)
        {
            const string __id = "status.(Ljava/lang/String;)Lcom/elnonix/job/RateLimiter$Status;";
            // A null limitId becomes a null Java string.
            IntPtr native_limitId = JNIEnv.NewString(limitId);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_limitId);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
                // The returned local reference is handed to GetObject, which wraps it with the
                // internal Status constructor.
                return global::Java.Lang.Object.GetObject<RateLimiter.Status>(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            } finally {
                // The id string is released after the call, whether or not it succeeds.
                JNIEnv.DeleteLocalRef(native_limitId);
            }
        }

        /// <summary>
        /// Caches the Track callback delegate after it is first built.
        /// </summary>
        static Delegate? cb_track_Ljava_lang_String_;

        static Delegate GetTrack_Ljava_lang_String_Handler()
        {
            if (cb_track_Ljava_lang_String_ == null)
                cb_track_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_Track_Ljava_lang_String_);
            return cb_track_Ljava_lang_String_;
        }

        /// <summary>
        /// The id arrives as a Java-owned string handle, so it is copied into a .NET string without
        /// taking ownership.
        /// </summary>
        static void n_Track_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_limitId)
        {
            var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Job.RateLimiter>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var limitId = JNIEnv.GetString(native_limitId, JniHandleOwnership.DoNotTransfer);
            __this.Track(limitId);
        }

        [Register("track", "(Ljava/lang/String;)V", "GetTrack_Ljava_lang_String_Handler")]
        public virtual unsafe void Track(string limitId)
        {
            const string __id = "track.(Ljava/lang/String;)V";
            // Like SetLimit and InvokeStatus, this creates a Java string for the id and must
            // release it in the finally block.
            IntPtr native_limitId = JNIEnv.NewString(limitId);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_limitId);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            } finally {
                JNIEnv.DeleteLocalRef(native_limitId);
            }
        }
    }
}
