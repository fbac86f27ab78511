/*
 * Translates a Xamarin.Forms TextAlignment into Android GravityFlags, with one method per axis, so
 * that a renderer can OR the vertical and horizontal results into a single Gravity value. Start
 * maps to Top or Left and End maps to Bottom or Right, whatever the layout direction. Any value
 * other than Start, Center or End throws InvalidOperationException carrying that value's name.
 */
using System;
using Android.Views;
using Xamarin.Forms;
using TextAlignment = Xamarin.Forms.TextAlignment;

namespace LanveDor.Droid
{
    public static class AlignmentExtensions
    {   
        public static GravityFlags ToVerticalGravityFlags(this TextAlignment alignment)
        {
            switch (alignment)
            {
                case TextAlignment.Center:
                    return GravityFlags.CenterVertical;
                case TextAlignment.End:
                    return GravityFlags.Bottom;
                case TextAlignment.Start:
                    return GravityFlags.Top;
                default:
                    throw new InvalidOperationException(alignment.ToString());
            }
        }

        public static GravityFlags ToHorizontalGravityFlags(this TextAlignment alignment)
        {
            switch (alignment)
            {
                case TextAlignment.Center:
                    return GravityFlags.CenterHorizontal;
                case TextAlignment.End:
                    return GravityFlags.Right;
                case TextAlignment.Start:
                    return GravityFlags.Left;
                default:
                    throw new InvalidOperationException(alignment.ToString());
            }
        }
    }
}
