using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LanveDor.Common
{
    /// <summary>
    /// {strings:Translate Key}: the app's text for the key in the user's language; FormatParameter fills {0}, AllCaps upper-cases it.
    /// </summary>
    [ContentProperty(nameof(Text))]
    public class TranslateExtension : IMarkupExtension
    {
        public string Text { get; set; }

        public bool AllCaps { get; set; }

        public object FormatParameter { get; set; }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            // A missing key gives an empty string. An unknown key shows the key itself.
            if (Text == null)
            {
                return string.Empty;
            }

            var translation = ResourceHelper.GetString(Text);
            if (FormatParameter != null)
            {
                translation = string.Format(translation, FormatParameter);
            }

            // AllCaps applies after formatting, so the filled-in parameter is upper-cased too.
            return AllCaps ? translation.ToUpper() : translation;
        }
    }
}
