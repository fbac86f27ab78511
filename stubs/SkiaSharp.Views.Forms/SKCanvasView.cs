// Stands in for SkiaSharp.Views.Forms: SKCanvasView with its PaintSurface event, its event arguments, and Color.ToSKColor().
// Nothing is drawn here, so no surface is painted; SKSurface, SKCanvas and SKColor are the real SkiaSharp ones.
using System;
using Xamarin.Forms;

namespace SkiaSharp.Views.Forms
{
    public class SKCanvasView : View
    {
        public event EventHandler<SKPaintSurfaceEventArgs> PaintSurface;
    }

    public class SKPaintSurfaceEventArgs : EventArgs
    {
        public SKPaintSurfaceEventArgs(SKSurface surface, SKImageInfo info) { Surface = surface; Info = info; }

        public SKSurface Surface { get; }
        public SKImageInfo Info { get; }
    }

    public static class Extensions
    {
        public static SKColor ToSKColor(this Color color)
            => new SKColor((byte)(color.R * 255), (byte)(color.G * 255), (byte)(color.B * 255), (byte)(color.A * 255));
    }
}
