/*
 * Wraps a Java enum with three constants, FAILURE, RETRY and SUCCESS. Each constant is a static
 * property that reads the matching static field through JNI. ValueOf and Values call the Java
 * enum's own static methods, so the valid names and their order come from Java. Every lookup goes
 * through the _members table declared after the properties.
 */
#nullable restore
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix.Job
{
    [global::Android.Runtime.Register("com/elnonix/job/JobResult", DoNotGenerateAcw = true)]
    public sealed class JobResult : global::Java.Lang.Enum
    {
        [Register("FAILURE")]
        public static global::ElnoNix.Job.JobResult Failure {
            get {
                // Each read fetches the field from Java again instead of caching it.
                // TransferLocalRef hands the returned local reference to GetObject, which takes it
                // over.
                const string __id = "FAILURE.Lcom/elnonix/job/JobResult;";
                var __v = _members.StaticFields.GetObjectValue(__id);
                return global::Java.Lang.Object.GetObject<global::ElnoNix.Job.JobResult>(__v.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
        }

        [Register("RETRY")]
        public static global::ElnoNix.Job.JobResult Retry {
            get {
                const string __id = "RETRY.Lcom/elnonix/job/JobResult;";
                var __v = _members.StaticFields.GetObjectValue(__id);
                return global::Java.Lang.Object.GetObject<global::ElnoNix.Job.JobResult>(__v.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
        }

        [Register("SUCCESS")]
        public static global::ElnoNix.Job.JobResult Success {
            get {
                const string __id = "SUCCESS.Lcom/elnonix/job/JobResult;";
                var __v = _members.StaticFields.GetObjectValue(__id);
                return global::Java.Lang.Object.GetObject<global::ElnoNix.Job.JobResult>(__v.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
        }

        /// <summary>
        /// Although it is declared after the properties that use it, this static field is
        /// initialized before any static field of the type is first accessed.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/elnonix/job/JobResult", typeof(JobResult));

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
        /// This constructor is internal, and there is no public one. Only the runtime and this
        /// assembly wrap the constants; .NET code cannot create new ones.
        /// </summary>
        internal JobResult(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register("valueOf", "(Ljava/lang/String;)Lcom/elnonix/job/JobResult;", "")]
        public static unsafe global::ElnoNix.Job.JobResult ValueOf(string name)
        {
            const string __id = "valueOf.(Ljava/lang/String;)Lcom/elnonix/job/JobResult;";
            // The name is converted to a new Java string; a null name becomes a null Java
            // reference. A name that matches no constant makes Java's enum valueOf throw
            // IllegalArgumentException, which reaches .NET as a Java exception.
            IntPtr native_name = JNIEnv.NewString(name);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_name);
                var __rm = _members.StaticMethods.InvokeObjectMethod(__id, __args);
                return global::Java.Lang.Object.GetObject<global::ElnoNix.Job.JobResult>(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            } finally {
                // The Java string is released even when valueOf throws.
                JNIEnv.DeleteLocalRef(native_name);
            }
        }

        [Register("values", "()[Lcom/elnonix/job/JobResult;", "")]
        public static unsafe global::ElnoNix.Job.JobResult[] Values()
        {
            const string __id = "values.()[Lcom/elnonix/job/JobResult;";
            // values takes no parameters, so no argument buffer is passed.
            var __rm = _members.StaticMethods.InvokeObjectMethod(__id, null);
            // JNIEnv.GetArray builds a managed array of wrappers from the Java array, in
            // declaration order, and takes over the returned local reference.
            return (global::ElnoNix.Job.JobResult[])JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(global::ElnoNix.Job.JobResult))!;
        }
    }
}
