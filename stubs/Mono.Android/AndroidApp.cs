// Stands in for Android's application model (Android.Content, Android.Content.PM, Android.App): contexts, the
// Application and Activity classes, intents and notifications; their behaviour is in ActivityThread.cs, Intents.cs, Device.cs, Notifications.cs.
using System;
using Android.Runtime;

namespace Android.Content
{
    public abstract partial class Context : Java.Lang.Object
    {
        protected Context() { }
        protected Context(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public partial class ContextWrapper : Context
    {
        public ContextWrapper() { }
        protected ContextWrapper(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public partial class Intent : Java.Lang.Object
    {
        public Intent() { }
        protected Intent(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace Android.Content.PM
{
    public partial class PackageManager : Java.Lang.Object
    {
        protected PackageManager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public partial class PackageInfo : Java.Lang.Object
    {
        public PackageInfo() { }
        protected PackageInfo(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public partial class ApplicationInfo : Java.Lang.Object
    {
        public ApplicationInfo() { }
        protected ApplicationInfo(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace Android.Content.Res { }

namespace Android.Views
{
    public partial class ContextThemeWrapper : Android.Content.ContextWrapper
    {
        public ContextThemeWrapper() { }
        protected ContextThemeWrapper(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace Android.App
{
    public partial class Application : Android.Content.ContextWrapper
    {
        public Application() { }
        protected Application(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public partial class Activity : Android.Views.ContextThemeWrapper
    {
        public Activity() { }
        protected Activity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public sealed partial class Notification : Java.Lang.Object
    {
        public Notification() { }
    }

    public sealed partial class NotificationChannel : Java.Lang.Object
    {
        internal NotificationChannel(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
