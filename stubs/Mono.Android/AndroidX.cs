// Stands in for the AndroidX libraries (core, fragment, startup, work) as their .NET bindings expose them.
// Opaque: the bindings only name them in signatures or derive from them.
using System;
using Android.Runtime;
using Java.Interop;

namespace AndroidX.Core.App
{
    public partial class NotificationCompat : Java.Lang.Object
    {
        public NotificationCompat() { }
        protected NotificationCompat(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public partial class Action : Java.Lang.Object
        {
            protected Action(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

            public partial interface IExtender : IJavaObject, IJavaPeerable { }
        }
    }

    public sealed partial class RemoteInput : Java.Lang.Object
    {
        internal RemoteInput(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace AndroidX.Core.Util
{
    public partial interface IConsumer : IJavaObject, IJavaPeerable { }
}

namespace AndroidX.Core.Content { }

namespace AndroidX.Fragment.App
{
    public partial class Fragment : Java.Lang.Object
    {
        public Fragment() { }
        protected Fragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace AndroidX.Startup
{
    public partial interface IInitializer : IJavaObject, IJavaPeerable { }
}

// Files of the bindings import AndroidX.Work without naming a type of it; a namespace exists in an assembly only with a type in it.
namespace AndroidX.Work
{
    public abstract partial class ListenableWorker : Java.Lang.Object
    {
        protected ListenableWorker(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
