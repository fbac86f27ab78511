/*
 * Wraps a Java exception class. When Java throws it across JNI, .NET code can catch it as this
 * type, a subclass of Java.Lang.Exception. There is only the protected handle constructor, so .NET
 * code cannot create one directly; instances come from Java or from managed subclasses.
 */
#nullable restore
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix.Job
{
    [global::Android.Runtime.Register ("com/elnonix/job/SchedulerException", DoNotGenerateAcw = true)]
    public class SchedulerException : global::Java.Lang.Exception
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("com/elnonix/job/SchedulerException", typeof(SchedulerException));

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
        /// The runtime uses this to wrap a thrown Java object. The transfer value decides who owns
        /// the reference.
        /// </summary>
        protected SchedulerException(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
