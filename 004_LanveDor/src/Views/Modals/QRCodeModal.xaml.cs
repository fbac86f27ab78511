/*
 * Bottom modal that tints its close button with the brand's primary color and pads its main layout
 * by 8, using a larger bottom pad when the device's safe-area bottom inset exceeds 8.
 */
using Xamarin.Forms;
using LanveDor.Services;

namespace LanveDor.Views.Modals
{
    public partial class QRCodeModal : BaseBottomModal
    {
        private const int MainLayoutInset = 8;

        public QRCodeModal(IDeviceInfoService deviceInfoService)
        {
            InitializeComponent();
            closeButton.TextColor = App.CurrentApp.Brand.BrandColors.PrimaryBrand;
            SetMainTextLabelMargin(deviceInfoService);
        }

        private void SetMainTextLabelMargin(IDeviceInfoService deviceInfoService)
        {
            var safeAreaInset = deviceInfoService.SafeAreaInsets;
            // For example, a bottom inset of 34 gives 34, while an inset of 0 keeps 8.
            var bottomThickness = safeAreaInset.Bottom > MainLayoutInset ? safeAreaInset.Bottom : MainLayoutInset;
            mainLayout.Padding = new Thickness(MainLayoutInset, MainLayoutInset, MainLayoutInset, bottomThickness);
        }
    }
}
