/*
 * An Android renderer for CustomLabel that sets up the native TextView when the element is
 * attached and again when its Text changes. It may re-parse the text as HTML, and it applies line
 * spacing, a line limit and a spoken content description. Each measure-and-layout pass stores the
 * TextView's resulting line count. Before the next pass, and whenever a child's drawable state
 * changes, the formatted text is assigned back to itself if either alignment is not Start or the
 * line count has moved since the last layout.
 */
using System;
using Android;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using Java.Lang;
using Java.Util;
using LanveDor;
using LanveDor.Common;
using LanveDor.Droid.Renderers;
using LanveDor.Extensions;
using LanveDor.MaterialModels;
using LanveDor.Droid.Extensions;
using System.ComponentModel;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms.Platform.Android.AppCompat;

[assembly: ExportRenderer(typeof(CustomLabel), typeof(CustomLabelRenderer))]

namespace LanveDor.Droid.Renderers
{
    public class CustomLabelRenderer : DefaultLabelRenderer
    {
        public CustomLabel CustomLabel => Element as CustomLabel;

        /// <summary>
        /// Line count recorded after the last base MeasureAndLayout; it starts at 1 and is compared
        /// against the live count in EnsureTextAlignment.
        /// </summary>
        private int layoutedLineCount = 1;
        public CustomLabelRenderer(Context context) : base(context)
        {

        }

        public CustomLabelRenderer(IntPtr i, JniHandleOwnership j) : base(i, j)
        {

        }

        protected override void OnElementChanged(ElementChangedEventArgs<Label> e)
        {
            base.OnElementChanged(e);
            if (CustomLabel != null)
            {
                // Turns off the extra top and bottom font padding Android reserves for tall
                // glyphs, so the text box hugs the line height.
                Control.SetIncludeFontPadding(false);

                // SetHtmlText runs first because it rewrites the TextView's text. SetContentDesc
                // later reads the raw Element.Text, tags included.
                SetHtmlText();
                SetLineSpacing();
                SetLinesLimit();
                SetContentDesc();
            }
            // Runs even when the element is not a CustomLabel, since it sits outside the null
            // check.
            UpdateLayout();
        }

        /// <summary>
        /// splits the word ComData in the content description to be sure it is pronounced correctly, in exact way
        /// </summary>
        private void SetContentDesc()
        {

            // For example, "ComData Card" as a header becomes "com data card " plus the lowercased
            // header word. The Contains check is case-sensitive, so text holding only "comdata" in
            // lowercase keeps it unsplit.
            if (Element?.Text != null)
            {
                Control.ContentDescription = Element.Text.ToLower();
                if (Element.Text.Contains("ComData"))
                {
                    var result = Element.Text.ToLower();
                    if (CustomLabel?.IsHeader == true)
                    {
                        Control.ContentDescription = result.Replace("comdata", "com data") + " " + ResourceHelper.GetString("NavigationBarHeader").ToLower();
                    }
                    else
                    {
                        Control.ContentDescription = result.Replace("comdata", "com data");

                    }
                }
                else
                {
                    if (CustomLabel?.IsHeader == true)
                    {
                        var result = Element.Text.ToLower();
                        Control.ContentDescription = result + " " + ResourceHelper.GetString("NavigationBarHeader").ToLower();
                    }
                }


            }
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            if (CustomLabel == null || Control == null)
            {
                return;
            }
            // Only Text changes reapply HTML, spacing and description. MaxLines is applied once,
            // on element change.
            if (e.PropertyName == Label.TextProperty.PropertyName)
            {
                SetHtmlText();
                SetLineSpacing();
                SetContentDesc();

            }
            UpdateLayout();
        }


        private void SetLinesLimit()
        {
            if (CustomLabel != null)
            {
                // A MaxLines of zero or less leaves the TextView's existing limit untouched.
                if (CustomLabel.MaxLines > 0)
                {
                    Control.SetMaxLines(CustomLabel.MaxLines);
                }
            }
        }

        private void SetHtmlText()
        {
            if (CustomLabel?.IsHtml == true)
            {
                // API 24 is the first level with the flags overload of FromHtml; older levels use
                // the single-argument form.
                bool isLessThanNougat = (int)Build.VERSION.SdkInt < 24;
                if (!isLessThanNougat)
                {
                    // Parses the text the base renderer already set. Compact mode separates block
                    // elements with single line breaks.
                    Control.SetText(Android.Text.Html.FromHtml(Control.Text, FromHtmlOptions.ModeCompact), TextView.BufferType.Spannable);
                }
                else
                {
                    Control.SetText(Android.Text.Html.FromHtml(Control.Text), TextView.BufferType.Spannable);
                }
            }
        }

        private void SetLineSpacing()
        {
            var lineSpacingValue = CustomLabel.LineSpacing;
            if (lineSpacingValue > 0)
            {
                // On API 19 or lower, a value in (0, 1] also becomes bottom padding of value×10,
                // rounded away from zero; 0.45 gives 5 px. This call zeroes the other three
                // paddings.
                if ((int)Build.VERSION.SdkInt <= 19)
                {
                    if (lineSpacingValue <= 1)
                    {
                        Control.SetPadding(0, 0, 0, (int)System.Math.Round(lineSpacingValue * 10, MidpointRounding.AwayFromZero));
                    }
                }
                // The value is added as extra pixels between lines, with the multiplier kept at 1.
                Control.SetLineSpacing(Convert.ToSingle(lineSpacingValue), 1f);
            }
        }

        public override void MeasureAndLayout(int p0, int p1, int p2, int p3, int p4, int p5)
        {
            EnsureTextAlignment();
            base.MeasureAndLayout(p0, p1, p2, p3, p4, p5);
            // Stored after layout so the next EnsureTextAlignment can tell whether wrapping
            // changed.
            layoutedLineCount = Control.LineCount;
        }

        public override void ChildDrawableStateChanged(Android.Views.View child)
        {
            base.ChildDrawableStateChanged(child);
            EnsureTextAlignment();

        }

        private void EnsureTextAlignment()
        {
            if (Element.Text.IsNotEmpty() && Element.IsVisible)
            {
                if (Element.HorizontalTextAlignment != Xamarin.Forms.TextAlignment.Start ||
                    Element.VerticalTextAlignment != Xamarin.Forms.TextAlignment.Start ||
                    layoutedLineCount != Control.LineCount)
                {
                    // Assigning the formatted text back to itself makes the TextView set its text
                    // again and lay out with the current alignment and line count.
                    Control.TextFormatted = Control.TextFormatted;
                }
            }
        }
    }
}
