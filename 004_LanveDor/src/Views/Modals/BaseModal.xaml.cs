/*
 * A centered modal: on appearing it caps the content height to the device, then scales the content
 * to 0.9 while fading the dialog in. Disappearing reverses both over 200 ms.
 */
using Xamarin.Forms.Xaml;
using System.Threading.Tasks;
using Xamarin.Forms;
using LanveDor.Services;

namespace LanveDor.Views.Modals
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [ContentProperty("DialogContent")]
    public partial class BaseModal : BasePage, IOverlayLifecycleAware
    {
        const int ANIMATION_MS = 200;

        public BaseModal()
        {
            InitializeComponent();
        }

        public View DialogContent
        {
            get => contentView.Content;
            set => contentView.Content = value;
        }

        public Task OnOverlayAppearing()
        {
            // Runs before the animations so the scale applies to the capped height.
            SetModalHeight();
            return Task.WhenAll(
                contentView.ScaleTo(0.9, ANIMATION_MS, Easing.CubicInOut),
                dialogView.FadeTo(1, ANIMATION_MS, Easing.SinIn)
            );
        }

        public Task OnOverlayDisappearing()
        {
            return Task.WhenAll(
                contentView.ScaleTo(1, ANIMATION_MS, Easing.CubicOut),
                dialogView.FadeTo(0, ANIMATION_MS, Easing.SinOut)
            );
        }

        void SetModalHeight()
        {
            // A ratio above 1 means the content is taller than the device; for example, 1200/800 =
            // 1.5 clamps HeightRequest to 800.
            if(contentView.Height / VisualDesign.DeviceHeight > 1)
            {
                contentView.HeightRequest = VisualDesign.DeviceHeight;
            }
        }
    }
}
