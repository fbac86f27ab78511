/*
 * Tests whether a value is present: a string must be non-empty, so "" gives false but " " gives
 * true. Any other non-null value, even an int 0 or false, gives true.
 */
using System;
using System.Globalization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LanveDor.Controls.Converters
{
    /// <summary>
    /// True when there is a value (a string must not be empty).
    /// </summary>
    public class NullValueBoolConverter : IValueConverter, IMarkupExtension
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is string text ? !string.IsNullOrEmpty(text) : value != null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        public object ProvideValue(IServiceProvider serviceProvider) => this;
    }
}
