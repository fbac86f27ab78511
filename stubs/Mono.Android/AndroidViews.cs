// Stands in for Android's UI classes (Android.Views, Android.Widget, Android.Webkit, Android.Graphics).
// The views keep what the renderers set on them; nothing is drawn (Widgets.cs).
using System;
using Android.Runtime;
using Java.Interop;

namespace Android.Views { }

namespace Android.Widget
{
    public partial class ImageView : Android.Views.View
    {
        public ImageView(Android.Content.Context context) : base(context) { }
        protected ImageView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public partial class TextView : Android.Views.View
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
