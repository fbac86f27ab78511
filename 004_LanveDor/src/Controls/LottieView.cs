/*
 * A Lottie animation view that carries a settable list of key-path and color pairs, stored here
 * with no change handling.
 */
using System.Collections.Generic;
using Xamarin.Forms;

namespace LanveDor.Controls
{
    public class LottieView: Lottie.Forms.AnimationView
    {
        public List<ColorTransform> ColorsTransforms { get; set; }

        public class ColorTransform
        {
            public string KeyPath {get;set;}
            public Color Color { get; set; }
        }

    }
}
