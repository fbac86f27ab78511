/*
 * Flattens text to one line by turning each line break into a space; non-string values give null.
 */
using System;
using System.Globalization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LanveDor.Controls.Converters
{
    /// <summary>
    /// The text on one line: line breaks become spaces.
    /// </summary>
    public class RemoveLineBreaksConverter : IValueConverter, IMarkupExtension
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // "\r\n" is replaced first so that a Windows break becomes one space, not two:
            // "a\r\nb" gives "a b".
            return (value as string)?.Replace("\r\n", " ").Replace('\n', ' ').Replace('\r', ' ');
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        public object ProvideValue(IServiceProvider serviceProvider) => this;
    }
}
