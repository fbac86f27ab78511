/*
 * An FFImageLoading SVG image that can take its source from a bindable string and recolor the SVG
 * by text substitution. Setting ColorTransforms rebuilds the library's ReplaceStringMap, with each
 * color pair written both as hex and as CSS rgb text.
 */
using System.Collections.Generic;

using Xamarin.Forms;

namespace LanveDor.Controls
{
    public class CustomSvgCachedImage : FFImageLoading.Svg.Forms.SvgCachedImage
    {
        public static readonly BindableProperty TransformSvgProperty = BindableProperty.Create(nameof(TransformSvg), typeof(string), typeof(CustomSvgCachedImage), null, BindingMode.TwoWay);

        public string TransformSvg
        {
            get => (string)base.GetValue(TransformSvgProperty);
            set => base.SetValue(TransformSvgProperty, value);
        }

        List<ColorTransform> colorTransforms;

        public List<ColorTransform> ColorTransforms
        {
            get => colorTransforms;
            set
            {
                colorTransforms = value;
                SetReplaceStringMap();
            }
        }

        protected override void OnBindingContextChanged()
        {
            // TransformSvg reaches Source only here, so a later change to TransformSvg has no
            // effect until the binding context changes again.
            Source = TransformSvg;
            base.OnBindingContextChanged();
        }

        void SetReplaceStringMap()
        {
            Dictionary<string, string> replaceStringMap = new Dictionary<string, string>();

            // A null list throws here, and two transforms with the same From color make Add throw
            // on the duplicate key.
            foreach (var transform in ColorTransforms)
            {
                replaceStringMap.Add(GetRGBFill(transform.From), GetRGBFill(transform.To));
                replaceStringMap.Add(GetRGBFill(transform.From, true), GetRGBFill(transform.To, true));
            }

            this.ReplaceStringMap = replaceStringMap;
        }

        public class ColorTransform
        {
            public ColorTransform(Color from, Color to)
            {
                this.From = from;
                this.To = to;
            }

            public Color From { get;  }
            public Color To { get;  }
        }

        public static string GetRGBFill(Color color, bool styleFormat = false)
        {
            // Channels are truncated rather than rounded, and alpha is dropped. A blue of 0.5
            // gives (int)127.5 = 127, so Color(1, 0, 0.5) yields #FF007F, or rgb(255,0,127); in
            // style form.
            var r = (int)(color.R * 255);
            var g = (int)(color.G * 255);
            var b = (int)(color.B * 255);

            return styleFormat
                        ? $"rgb({r},{g},{b});"
                        : $"#{r:X2}{g:X2}{b:X2}";
        }
    }
}
