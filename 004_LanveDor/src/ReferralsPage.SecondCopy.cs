/*
 * Builds item templates for the referrals page. Each template creates a new card per item, wraps
 * it in a flat padded frame and adds a tap gesture bound to that item; the two templates differ
 * only in card type.
 */
using Newtonsoft.Json;
using System.Reactive.Disposables;
using Prism.Navigation;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using FFImageLoading;
using LanveDor.Controls;
using Xamarin.Essentials;

namespace LanveDor
{
    public partial class ReferralsPage : Views.BasePage
    {
        public ReferralsPage()
        {
            InitializeComponent();
        }

        private DataTemplate CreateBrandReferralsCardTemplate()
        {
            // The factory runs once per realized item, so no card is shared between items.
            return new DataTemplate(() => CreateCardFrame(new BrandReferralsCardView()));
        }

        private DataTemplate CreateReferralsCardTemplate()
        {
            return new DataTemplate(() => CreateCardFrame(new ReferralsCardView()));
        }

        private static Frame CreateCardFrame(View card)
        {
            var frame = new Frame
            {
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill,
                Margin = new Thickness(0),
                Padding = new Thickness(10),
                HasShadow = false
            };
            // This only takes effect inside a Grid, where it targets the second column.
            Grid.SetColumn(frame, 1);

            card.SetValue(Layout.PaddingProperty, new Thickness(12, 6, 12, 6));
            card.WidthRequest = 145;

            var tapGesture = new TapGestureRecognizer();
            // This resolves against the card's binding context, so the item must expose the
            // command; "." passes that same item as the parameter.
            tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("OnCardTappedCommand"));
            tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            card.GestureRecognizers.Add(tapGesture);

            frame.Content = card;
            return frame;
        }
    }
}
