/*
 * Adds one bindable flag, HideDescendents, to a StackLayout; it defaults to false, binds two way
 * by default, and nothing in this class reads it.
 */
using Prism.Commands;
using Xamarin.Forms;

namespace LanveDor
{
    public class CustomStackLayout : StackLayout
    {
        public static readonly BindableProperty HideDescendentsProperty = BindableProperty.Create(
      "HideDescendents",
      typeof(bool),
      typeof(CustomStackLayout),
      false,
      BindingMode.TwoWay);

        public bool HideDescendents
        {
            set => SetValue(HideDescendentsProperty, value);
            get => (bool)GetValue(HideDescendentsProperty);
        }
    }
}
