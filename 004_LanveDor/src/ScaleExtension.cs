/*
 * A XAML markup extension that scales a Margin by device density or adjusts a safe-area rectangle
 * for the iOS status bar, using values VisualDesign holds after Initialize.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LanveDor
{
    public class ScaleExtension : IMarkupExtension
    {
        public Thickness Margin { get; set; }
        public Rectangle UseSafeAreaBounds { get; set; }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            // Margin wins when both are set. An all-zero margin equals default(Thickness) and
            // falls through to the rectangle check.
            if(Margin != default(Thickness))
                return new Thickness(VisualDesign.ScalePixel(Margin.Left), VisualDesign.ScalePixel(Margin.Top), VisualDesign.ScalePixel(Margin.Right), VisualDesign.ScalePixel(Margin.Bottom));
            
            if(UseSafeAreaBounds != Rectangle.Zero)
            {
                // On iOS the rectangle is raised by the status bar height and grown by the same
                // amount, so it extends under the bar. With Y 20, height 100 and a bar of 20, the
                // result is Y 0, height 120.
                if(VisualDesign.IsiOS)
                    return new Rectangle(UseSafeAreaBounds.X, UseSafeAreaBounds.Y - VisualDesign.StatusBarSize.Height, UseSafeAreaBounds.Width, UseSafeAreaBounds.Height + VisualDesign.StatusBarSize.Height);
                return UseSafeAreaBounds;   
            }

            // Returns null when neither property is set.
            return null;
        }
    }
}
