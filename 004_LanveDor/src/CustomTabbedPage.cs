/*
 * Extends TabbedPage with bindable settings for its tab bar and a command that runs on every tab
 * switch. The constructor subscribes to CurrentPageChanged, and the handler passes the newly
 * selected page's BindingContext to PageChangedCommand, so a bound view model can react to the
 * switch without holding page references. The bar margin, height and font size are only stored
 * here; nothing in this class reads them.
 */
using System;
using Xamarin.Forms;

namespace LanveDor
{
    public class CustomTabbedPage : TabbedPage
    {
        public static readonly BindableProperty BarMarginProperty = BindableProperty.Create(
        "BarMargin",
        typeof(Thickness),
        typeof(CustomTabbedPage),
        new Thickness(),
        BindingMode.OneWay);

        /// <summary>
        /// Defaults to 30 when unset; BarFontSize below defaults to 15.
        /// </summary>
        public static readonly BindableProperty BarHeightProperty = BindableProperty.Create(
      "BarHeight",
      typeof(double),
      typeof(CustomTabbedPage),
      30.0,
      BindingMode.OneWay);

        public static readonly BindableProperty BarFontSizeProperty = BindableProperty.Create(
      "BarFontSize",
      typeof(double),
      typeof(CustomTabbedPage),
      15.0,
      BindingMode.OneWay);
        public static readonly BindableProperty PageChangedCommandProperty = BindableProperty.Create(
                                                 "PageChangedCommand",
                                                 typeof(Command),
                                                 typeof(CustomTabbedPage),
                                                 null,
                                                 BindingMode.OneWay);

        public CustomTabbedPage()
        {
            this.CurrentPageChanged += OnCurrentPageChanged;
        }

        public Command PageChangedCommand
        {
            set => SetValue(PageChangedCommandProperty, value);
            get => (Command)GetValue(PageChangedCommandProperty);
        }

        public Thickness BarMargin
        {
            set => SetValue(BarMarginProperty, value);
            get => (Thickness)GetValue(BarMarginProperty);
        }

        public double BarHeight
        {
            set => SetValue(BarHeightProperty, value);
            get => (double)GetValue(BarHeightProperty);
        }

        public double BarFontSize
        {
            set => SetValue(BarFontSizeProperty, value);
            get => (double)GetValue(BarFontSizeProperty);
        }

        /// <summary>
        /// Does nothing when no command is bound; the argument is the selected page's
        /// BindingContext, not the page itself.
        /// </summary>
        private void OnCurrentPageChanged(object sender, EventArgs e)
        {
            PageChangedCommand?.Execute(CurrentPage.BindingContext);
        }
    }
}
