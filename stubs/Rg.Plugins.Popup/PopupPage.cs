// Stands in for Rg.Plugins.Popup's PopupPage and its animation contract: a page shown above the navigation stack.
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Contracts
{
    public interface IPopupAnimation { }
}

namespace Rg.Plugins.Popup.Pages
{
    public class PopupPage : ContentPage
    {
        public static readonly BindableProperty AnimationProperty = BindableProperty.Create(nameof(Animation), typeof(Rg.Plugins.Popup.Contracts.IPopupAnimation), typeof(PopupPage));

        public Rg.Plugins.Popup.Contracts.IPopupAnimation Animation
        {
            get => (Rg.Plugins.Popup.Contracts.IPopupAnimation)GetValue(AnimationProperty);
            set => SetValue(AnimationProperty, value);
        }
    }
}
