/*
 * Shows a QR code image, optionally with its text beneath, inside an absolute layout. Setting
 * QRCodeValue to a non-empty string is what builds the content: the change callback hands the
 * value to GenerateQRCode, which removes any previous image and label and adds fresh ones sized
 * from QRCodeWidth and shown or hidden per ShowLabel. Those two properties are read only at that
 * moment, so they need to be set before the value; changing them later rebuilds nothing.
 */
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using ZXing.Net.Mobile.Forms;
using Xamarin.Forms.Xaml;

namespace LanveDor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CustomQRCodeView : AbsoluteLayout
    {
        /// <summary>
        /// Extra size added to the image view's box around the encoded bitmap, e.g. a QRCodeWidth
        /// of 200 gives a 216 by 216 box.
        /// </summary>
        const int QR_CODE_COMPONENT_MARGIN = 16;

        public static readonly BindableProperty QRCodeWidthProperty = BindableProperty.Create("QRCodeWidth", typeof(int), typeof(CustomQRCodeView), 0);
        public static readonly BindableProperty QRCodeValueProperty = BindableProperty.Create("QRCodeValue", typeof(string), typeof(CustomQRCodeView), null, BindingMode.OneWay, null, OnQRCodeValueChanged);
        public static readonly BindableProperty ShowLabelProperty = BindableProperty.Create("ShowLabel", typeof(bool), typeof(CustomQRCodeView), false);

        #region Properties

        public int QRCodeWidth
        {
            set => SetValue(QRCodeWidthProperty, value);
            get => (int)GetValue(QRCodeWidthProperty);
        }

        public string QRCodeValue
        {
            set => SetValue(QRCodeValueProperty, value);
            get => (string)GetValue(QRCodeValueProperty);
        }

        public bool ShowLabel
        {
            set => SetValue(ShowLabelProperty, value);
            get => (bool)GetValue(ShowLabelProperty);
        }

        #endregion

        #region Fields

        private CustomLabel label;
        private ZXingBarcodeImageView qrCodeView;

        #endregion

        public CustomQRCodeView()
        {
            InitializeComponent();
        }

        #region Property Changed Events

        /// <summary>
        /// A null new value is ignored, so the previously generated code stays on screen.
        /// </summary>
        private static void OnQRCodeValueChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var code = newValue as string;
            if (code != null)
            {
                var view = (CustomQRCodeView)bindable;
                view.GenerateQRCode(code);
            }
        }

        #endregion

        /// <summary>   
        /// Generates the QR code.   
        /// </summary>   
        private void GenerateQRCode(string code)
        {
            // Empty strings are skipped as well, again keeping whatever was shown before.
            if (!string.IsNullOrEmpty(code))
            {
                // Removing the old views first keeps repeated value changes from stacking images
                // and labels.
                if (qrCodeView != null) Children.Remove(qrCodeView);
                if (label != null) Children.Remove(label);
                qrCodeView = new ZXingBarcodeImageView();
                // X of .5 is proportional, centering the box horizontally; with
                // PositionProportional the Y of 0 pins it to the top.
                AbsoluteLayout.SetLayoutBounds(qrCodeView,
                    new Rectangle(
                        .5,
                        0,
                        QRCodeWidth + QR_CODE_COMPONENT_MARGIN,
                        QRCodeWidth + QR_CODE_COMPONENT_MARGIN));
                AbsoluteLayout.SetLayoutFlags(qrCodeView, AbsoluteLayoutFlags.PositionProportional);
                qrCodeView.Margin = 0;

                qrCodeView.BarcodeFormat = ZXing.BarcodeFormat.QR_CODE;
                qrCodeView.BarcodeValue = code;

                // The bitmap is encoded at exactly QRCodeWidth square with no ZXing margin around
                // the symbol.
                var options = new ZXing.Common.EncodingOptions
                {
                    Width = QRCodeWidth,
                    Height = QRCodeWidth,
                    Margin = 0
                };

                qrCodeView.BarcodeOptions = options;
                Children.Add(qrCodeView);

                if (ShowLabel)
                {
                    label = new CustomLabel();
                    // Y is absolute here because only X is proportional: with QRCodeWidth 200 the
                    // label starts at 208, and a height of -1 lets it size to its text.
                    AbsoluteLayout.SetLayoutBounds(label,
                        new Rectangle(
                            .5,
                            (QRCodeWidth + 8),
                            QRCodeWidth + QR_CODE_COMPONENT_MARGIN,
                            -1));
                    AbsoluteLayout.SetLayoutFlags(label, AbsoluteLayoutFlags.XProportional);
                    label.Style = (Style)Resources["infoLabel"];
                    label.Text = code;
                    Children.Add(label);
                }
            }
        }
    }
}
