/*
 * Builds a tappable survey choice from two SVG layers stacked in one grid cell: a background image
 * whose red is recoloured to the brand's primary colour, and a centred icon on top. Tapping flips
 * IsSelected. Its change callback then swaps the background Source between BackgroundSvg and
 * SelectedBackgroundSvg before Tapped is raised. The remaining bindable values reach the child
 * images only when the binding context changes, because they have no change callbacks of their
 * own.
 */
using System;

using LanveDor.Controls;

using FFImageLoading.Forms;
using FFImageLoading.Svg.Forms;

using SkiaSharp;
using SkiaSharp.Views.Forms;

using Xamarin.Forms;

namespace LanveDor
{
    public class SurveyOptionButton : Grid
    {
        #region Controls
        /// <summary>
        /// Lower layer. Its colour transforms recolour the SVG, and its Source is replaced on each
        /// IsSelected change.
        /// </summary>
        CustomSvgCachedImage backgroundImage;
        SvgCachedImage iconImage;
        #endregion

        #region Bindable Props
        public static readonly BindableProperty IconSvgImageUrlProperty = BindableProperty.Create(nameof(IconSvgImageUrl), typeof(string), typeof(SurveyOptionButton));
        public string IconSvgImageUrl
        {
            get { return (string)GetValue(IconSvgImageUrlProperty); }
            set { SetValue(IconSvgImageUrlProperty, value); }
        }

        public static readonly BindableProperty IconPlaceholderSvgProperty = BindableProperty.Create(nameof(IconPlaceholderSvg), typeof(string), typeof(SurveyOptionButton));
        public string IconPlaceholderSvg
        {
            get { return (string)GetValue(IconPlaceholderSvgProperty); }
            set { SetValue(IconPlaceholderSvgProperty, value); }
        }

        /// <summary>
        /// The only property with a change callback. IsSelected defaults to false, and the callback
        /// runs only when the value actually changes, so setting the same value again does not
        /// reassign the background.
        /// </summary>
        public static readonly BindableProperty IsSelectedProperty = BindableProperty.Create(nameof(IsSelected), typeof(bool), typeof(SurveyOptionButton), propertyChanged: IsSelectedPropertyChanged);
        public bool IsSelected
        {
            get
            {
                return (bool)GetValue(IsSelectedProperty);
            }
            set
            {
                this.SetValue(IsSelectedProperty, value);
            }
        }

        public static readonly BindableProperty BackgroundSvgProperty = BindableProperty.Create(nameof(BackgroundSvg), typeof(string), typeof(SurveyOptionButton));
        public string BackgroundSvg
        {
            get
            {
                return (string)GetValue(BackgroundSvgProperty);
            }
            set
            {
                this.SetValue(BackgroundSvgProperty, value);
            }
        }

        public static readonly BindableProperty SelectedBackgroundSvgProperty = BindableProperty.Create(nameof(SelectedBackgroundSvg), typeof(string), typeof(SurveyOptionButton));
        public string SelectedBackgroundSvg
        {
            get
            {
                return (string)GetValue(SelectedBackgroundSvgProperty);
            }
            set
            {
                this.SetValue(SelectedBackgroundSvgProperty, value);
            }
        }

        public static readonly BindableProperty IconWidthRequestProperty = BindableProperty.Create(nameof(IconWidthRequest), typeof(double), typeof(SurveyOptionButton));
        public double IconWidthRequest
        {
            get
            {
                return (double)GetValue(IconWidthRequestProperty);
            }
            set
            {
                this.SetValue(IconWidthRequestProperty, value);
            }
        }

        public static readonly BindableProperty IconHeightRequestProperty = BindableProperty.Create(nameof(IconHeightRequest), typeof(double), typeof(SurveyOptionButton));
        public double IconHeightRequest
        {
            get
            {
                return (double)GetValue(IconHeightRequestProperty);
            }
            set
            {
                this.SetValue(IconHeightRequestProperty, value);
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// Raised after IsSelected has been toggled, so handlers read the new selection. It carries
        /// no data beyond the sender.
        /// </summary>
        public event EventHandler Tapped;
        #endregion

        public SurveyOptionButton()
        {
            // Every Colors.SolidRed in the background SVG maps to the brand's primary colour, read
            // once at construction. App.CurrentApp and its brand must therefore already exist
            // before this control is created.
            backgroundImage = new CustomSvgCachedImage()
            {
                ColorTransforms = new System.Collections.Generic.List<CustomSvgCachedImage.ColorTransform>()
                {
                    new CustomSvgCachedImage.ColorTransform(Colors.SolidRed, App.CurrentApp.Brand.BrandColors.PrimaryBrand)
                }
            };

            // IconPlaceholderSvg can only be null here, since no value can be set on the property
            // before the constructor runs. The real placeholder is copied over in
            // OnBindingContextChanged.
            iconImage = new SvgCachedImage()
            {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                ErrorPlaceholder = IconPlaceholderSvg,
                DownsampleToViewSize = true
            };

            this.HorizontalOptions = LayoutOptions.Start;
            this.VerticalOptions = LayoutOptions.Start;
            this.BackgroundColor = Color.Transparent;
            this.GestureRecognizers.Add(new TapGestureRecognizer(OnTapped));

            // Added first so that it sits beneath the icon; both children share the grid's single
            // cell.
            this.Children.Add(backgroundImage);
            this.Children.Add(iconImage);
        }

        /// <summary>
        /// Pushes the current bindable values into the child images. Later changes to these
        /// properties, other than IsSelected, are not seen until the binding context changes again.
        /// BackgroundSvg is handed to TransformSvg here, whereas the selection callback assigns
        /// Source directly.
        /// </summary>
        protected override void OnBindingContextChanged()
        {
            backgroundImage.TransformSvg = BackgroundSvg;
            iconImage.Source = IconSvgImageUrl;

            iconImage.WidthRequest = IconWidthRequest;
            iconImage.HeightRequest = IconHeightRequest;

            iconImage.ErrorPlaceholder = IconPlaceholderSvg;
            base.OnBindingContextChanged();
        }

        #region Bindable Prop Changes
        private static void IsSelectedPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var button = bindable as SurveyOptionButton;
            // Picks the layer for the new state. For example, going from false to true shows
            // SelectedBackgroundSvg, and going back shows BackgroundSvg. A null string is assigned
            // as it is.
            button.backgroundImage.Source = button.IsSelected ? button.SelectedBackgroundSvg : button.BackgroundSvg;
        }
        #endregion

        #region Events
        /// <summary>
        /// Matches the TapGestureRecognizer callback shape, and ignores both the view and the
        /// argument. Toggling through the property setter fires IsSelectedPropertyChanged before
        /// Tapped is raised.
        /// </summary>
        public void OnTapped(View view, object args)
        {
            this.IsSelected = !this.IsSelected;
            Tapped?.Invoke(this, EventArgs.Empty);
        }
        #endregion
    }
}
