// Stands in for Android's UI classes (Android.Views, Android.Widget, Android.Webkit, Android.Graphics).
// Opaque so far: the bindings only name them in signatures or derive from them.
using System;
using Android.Runtime;
using Java.Interop;

namespace Android.Views { }

namespace Android.Widget
{
    public partial class ImageView : Java.Lang.Object
    {
        protected ImageView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public partial class TextView : Java.Lang.Object
    {
        protected TextView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public partial class RemoteViews : Java.Lang.Object
    {
        protected RemoteViews(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace Android.Webkit
{
    public partial class WebView : Java.Lang.Object
    {
        protected WebView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public partial class WebViewClient : Java.Lang.Object
    {
        public WebViewClient() { }
        protected WebViewClient(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public abstract partial class WebResourceError : Java.Lang.Object
    {
        protected WebResourceError(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public partial interface IWebResourceRequest : IJavaObject, IJavaPeerable { }
}

namespace Android.Graphics
{
    public partial class Typeface : Java.Lang.Object
    {
        protected Typeface(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace Android.Graphics.Drawables { }
