using System;
using System.Globalization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LanveDor.Controls.Converters
{
    /// <summary>
    /// True for job cards that have a work place (interview cards have none).
    /// </summary>
    public class CardTypeToBoolConverter : IValueConverter, IMarkupExtension
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A value that is not a CardType, including null, gives false; among card types, only
            // Interview gives false.
            return value is CardType type && type != CardType.Interview;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Returning itself lets XAML use the converter inline, with no resource entry.
        /// </summary>
        public object ProvideValue(IServiceProvider serviceProvider) => this;
    }
}
