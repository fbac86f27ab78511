// Stands in for ZXing.Net.Mobile.Forms' ZXingBarcodeImageView: an image showing a barcode of the given value, format and options; no drawing.
using Xamarin.Forms;

namespace ZXing.Net.Mobile.Forms
{
    public class ZXingBarcodeImageView : Image
    {
        public static readonly BindableProperty BarcodeFormatProperty = BindableProperty.Create(nameof(BarcodeFormat), typeof(ZXing.BarcodeFormat), typeof(ZXingBarcodeImageView), ZXing.BarcodeFormat.QR_CODE);
        public static readonly BindableProperty BarcodeValueProperty = BindableProperty.Create(nameof(BarcodeValue), typeof(string), typeof(ZXingBarcodeImageView), string.Empty);
        public static readonly BindableProperty BarcodeOptionsProperty = BindableProperty.Create(nameof(BarcodeOptions), typeof(ZXing.Common.EncodingOptions), typeof(ZXingBarcodeImageView));

        public ZXing.BarcodeFormat BarcodeFormat { get => (ZXing.BarcodeFormat)GetValue(BarcodeFormatProperty); set => SetValue(BarcodeFormatProperty, value); }
        public string BarcodeValue { get => (string)GetValue(BarcodeValueProperty); set => SetValue(BarcodeValueProperty, value); }
        public ZXing.Common.EncodingOptions BarcodeOptions { get => (ZXing.Common.EncodingOptions)GetValue(BarcodeOptionsProperty); set => SetValue(BarcodeOptionsProperty, value); }
    }
}
