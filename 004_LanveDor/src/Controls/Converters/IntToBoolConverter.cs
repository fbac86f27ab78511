/*
 * Shows an element only for a positive count: 3 gives true, while 0, -1, null and any non-int
 * value, such as a long, give false. The converter is one-way only.
 */
using System;
using System.Globalization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LanveDor.Controls.Converters
{
    /// <summary>
    /// True when the number is above zero.
    /// </summary>
    public class IntToBoolConverter : IValueConverter, IMarkupExtension
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is int number && number > 0;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        public object ProvideValue(IServiceProvider serviceProvider) => this;
    }
}
