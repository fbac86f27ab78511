using System;
using Android.Content;
using Android.Runtime;
using Xamarin.Forms.Platform.Android;

namespace LanveDor.MaterialModels
{
    /// <summary>
    /// The app's base label renderer (a Forms label on an Android TextView); a renderer re-created by Android
    /// from its Java peer renders in the application's context.
    /// </summary>
    public class DefaultLabelRenderer : LabelRenderer
    {
        public DefaultLabelRenderer(Context context) : base(context)
        {
        }

        /// <summary>
        /// This builds the renderer on the application context rather than on the given handle.
        /// </summary>
        public DefaultLabelRenderer(IntPtr handle, JniHandleOwnership transfer) : base(Android.App.Application.Context)
        {
        }
    }
}
