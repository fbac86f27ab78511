// Stands in for the JVM's java.util, java.util.concurrent, java.math and java.io classes as Mono.Android binds them.
// Opaque: the bindings only name them in signatures.
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Util
{
    public partial class Date : Java.Lang.Object
    {
        /// <summary>
        /// Makes no java.util.Date and leaves the handle zero, unlike Mono.Android, whose
        /// constructor creates one holding the current time.
        /// </summary>
        public Date() { }
        protected Date(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public sealed partial class Locale : Java.Lang.Object
    {
        internal Locale(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public partial interface IIterator : IJavaObject, IJavaPeerable { }
}

namespace Java.Util.Concurrent
{
    public partial interface IExecutor : IJavaObject, IJavaPeerable { }

    public partial interface IExecutorService : IExecutor { }

    public abstract partial class TimeUnit : Java.Lang.Enum
    {
        protected TimeUnit(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace Java.Math
{
    public partial class BigDecimal : Java.Lang.Number
    {
        protected BigDecimal(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace Java.IO
{
    public partial interface ICloseable : IJavaObject, IJavaPeerable { }
}

namespace Java.Net { }
