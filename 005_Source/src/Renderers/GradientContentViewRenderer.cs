/*
 * An Android renderer that paints a two-colour linear gradient behind GradientContentView's
 * children. The drawable is built with the start and end colours when an element attaches. Colour
 * changes refresh it and invalidate, while size or orientation changes only invalidate, because
 * geometry and direction are read at draw time. Each draw fits the drawable to the canvas clip,
 * orients it and paints it before the children.
 */
using Android.Content;
using Android.Graphics;
using Xamarin.Forms.Platform.Android;
using LanveDor;
using LanveDor.Droid.Renderers;
using Xamarin.Forms;
using System.ComponentModel;
using Android.Graphics.Drawables;

[assembly: ExportRenderer(typeof(GradientContentView), typeof(GradientContentViewRenderer))]
namespace LanveDor.Droid.Renderers
{
    public class GradientContentViewRenderer : ViewRenderer<GradientContentView, Android.Views.View>
    {
        /// <summary>
        /// Created in OnElementChanged when an element is present; DispatchDraw uses it without a
        /// null check.
        /// </summary>
        public GradientDrawable GradientDrawable
        {
            get;
            set;
        }

        GradientContentView GradientContentView => Element;

        protected override void OnElementChanged(ElementChangedEventArgs<GradientContentView> e)
        {
            base.OnElementChanged(e);

            if (GradientContentView != null)
            {
                GradientDrawable = new GradientDrawable();
                // Colours are converted to Android ARGB ints; the first entry is the gradient's
                // start.
                GradientDrawable.SetColors(new int[] { GradientContentView.StartColor.ToAndroid(),
                    GradientContentView.EndColor.ToAndroid() });
            }
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            if (GradientDrawable != null && GradientContentView != null)
            {
                if (e.PropertyName == GradientContentView.StartColorProperty.PropertyName || e.PropertyName == GradientContentView.EndColorProperty.PropertyName)
                {
                    GradientDrawable.SetColors(new int[] { GradientContentView.StartColor.ToAndroid(),
                    GradientContentView.EndColor.ToAndroid() });
                    Invalidate();
                }
                // Width, height and orientation are read in DispatchDraw, so invalidating is
                // enough to apply them.
                if (e.PropertyName == GradientContentView.WidthProperty.PropertyName ||
                e.PropertyName == GradientContentView.HeightProperty.PropertyName ||
                e.PropertyName == GradientContentView.OrientationProperty.PropertyName)
                {
                    Invalidate();
                }
            }
        }

        protected override void DispatchDraw(Canvas canvas)
        {
            GradientDrawable.Bounds = canvas.ClipBounds;
            // Vertical runs top to bottom; any other orientation runs left to right.
            GradientDrawable.SetOrientation(this.GradientContentView.Orientation == GradientOrientation.Vertical ?
                GradientDrawable.Orientation.TopBottom : GradientDrawable.Orientation.LeftRight);
            GradientDrawable.Draw(canvas);
            // Children are drawn after the gradient, so they appear on top of it.
            base.DispatchDraw(canvas);
        }
    }
}
