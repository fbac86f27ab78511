/*
 * Negates a bool for bindings; null or a non-bool value counts as false, so it yields true.
 * ConvertBack reuses Convert because negation is its own inverse, which lets two-way bindings
 * work.
 */
using System;
using System.Globalization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LanveDor.Controls.Converters
{
    /// <summary>
    /// The opposite of a bool.
    /// </summary>
    public class InvertBoolConverter : IValueConverter, IMarkupExtension
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !(value is bool flag && flag);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Convert(value, targetType, parameter, culture);
        }

        public object ProvideValue(IServiceProvider serviceProvider) => this;
    }
}
