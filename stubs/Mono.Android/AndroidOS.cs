// Stands in for Android's OS services and data classes (Android.OS, Android.Net, Android.Database, Android.Util, Android.Text).
// Opaque so far: the bindings only name them in signatures or derive from them.
using System;
using Android.Runtime;
using Java.Interop;

namespace Android.OS
{
    public sealed partial class Looper : Java.Lang.Object
    {
        internal Looper(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public sealed partial class Bundle : Java.Lang.Object
    {
        public Bundle() { }
    }

    public partial class Handler : Java.Lang.Object
    {
        public Handler() { }
        protected Handler(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public partial class ResultReceiver : Java.Lang.Object
    {
        public ResultReceiver(Handler handler) { }
        protected ResultReceiver(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        // Called by the OS when a result arrives; with no OS here, only a subclass's own code would call it.
        protected virtual void OnReceiveResult(int resultCode, Bundle resultData) { }
    }

    public sealed partial class Parcel : Java.Lang.Object
    {
        internal Parcel(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    [Flags]
    public enum ParcelableWriteFlags { None = 0, ReturnValue = 1 }

    // Implemented by binding classes: member-less on purpose.
    public partial interface IParcelable : IJavaObject, IJavaPeerable { }

    public partial interface IParcelableCreator : IJavaObject, IJavaPeerable { }
}

namespace Android.Net
{
    public abstract partial class Uri : Java.Lang.Object
    {
        protected Uri(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace Android.Database { }

namespace Android.Database.Sqlite
{
    public sealed partial class SQLiteDatabase : Java.Lang.Object
    {
        internal SQLiteDatabase(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace Android.Util { }

namespace Android.Text { }
