/*
 * Adds to the job details page a bindable boolean property defaulting to true, an Android-only
 * step that detaches the map from its AbsoluteLayout parent after a short delay, and a builder for
 * a bulleted text row bound to its item.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Linq;
using System.Threading.Tasks;
using LanveDor.Common;
using LanveDor.Controls.Behaviors;
using LanveDor.Controls.Services;
using LanveDor.Models.ApiModels.Auth;
using LanveDor.Services.Authentication;
using LanveDor.Services.Interfaces;
using LanveDor.Views;
using FFImageLoading.Svg.Forms;
using FFImageLoading.Transformations;
using Newtonsoft.Json;
using Xamarin.Forms;
using Xamarin.Forms.Maps;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;

namespace LanveDor
{
    public partial class JobDetailsPage : BasePage
    {
        /// <summary>
        /// Registered under the name "HideDescendants" with a default of true, so it reads true
        /// until a value is set.
        /// </summary>
        public static readonly BindableProperty HideDescendantsProperty = BindableProperty.Create("HideDescendants",
            typeof(bool), typeof(JobDetailsPage), true);

        private async void ChangeMapOptions()
        {
            if (VisualDesign.IsAndroid)
            {
                try
                {
                    // Because the method is async void, callers continue at once and the removal
                    // runs about 150 ms later; any exception is caught and ignored.
                    await Task.Delay(150);
                    // When the parent is not an AbsoluteLayout, nothing is removed.
                    if (this.map.Parent is AbsoluteLayout mapLayout)
                    {
                        mapLayout?.Children?.Remove(this.map);
                    }
                }
                catch
                {
                }
            }
        }

        private object LoadDataTemplate()
        {
            var itemLabel = new Label
            {
                FontSize = 16,
                FontFamily = Fonts.Regular,
                TextColor = Colors.Black3
            };
            // The path "." binds to the whole binding context, so each item is shown as text.
            itemLabel.SetBinding(Label.TextProperty, ".");

            return new StackLayout
            {
                Spacing = 0,
                Orientation = StackOrientation.Horizontal,
                Children =
                {
                    new Label
                    {
                        // The fixed 35-unit width and top alignment keep the bullet in its own
                        // column beside wrapped text.
                        Text = "•",
                        FontSize = 16,
                        FontFamily = Fonts.Regular,
                        VerticalTextAlignment = TextAlignment.Center,
                        HorizontalTextAlignment = TextAlignment.Center,
                        VerticalOptions = LayoutOptions.Start,
                        TextColor = Colors.Black3,
                        WidthRequest = 35
                    },
                    itemLabel
                }
            };
        }
    }
}
