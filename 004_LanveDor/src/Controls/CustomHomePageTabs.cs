using System;
using Xamarin.Forms;

namespace LanveDor.Controls
{
    /// <summary>
    /// Provides a tabbed page to facilitate multiple pages of content.
    /// </summary>
    public class CustomHomePageTabs : TabbedPage
    {
        /// <summary>
        /// Initializes a new instance of CustomHomePageTabs
        /// </summary>
        public CustomHomePageTabs()
        {
            // Runs PageChangedCommand on every tab switch for as long as this page exists.
            CurrentPageChanged += OnCurrentPageChanged;
        }

        /// <summary>
        /// The bar properties bind two-way, so a value set on the page also flows back to the bound
        /// source. The margin defaults to zero on every side.
        /// </summary>
        public static readonly BindableProperty BarMarginProperty =
            BindableProperty.Create(nameof(BarMargin), typeof(Thickness), typeof(CustomTabbedPage), default(Thickness), BindingMode.TwoWay);

        /// <summary>
        /// Defaults to 30.
        /// </summary>
        public static readonly BindableProperty BarHeightProperty =
            BindableProperty.Create(nameof(BarHeight), typeof(double), typeof(CustomTabbedPage), (double)30, BindingMode.TwoWay);

        /// <summary>
        /// Defaults to 15.
        /// </summary>
        public static readonly BindableProperty BarFontSizeProperty =
            BindableProperty.Create(nameof(BarFontSize), typeof(double), typeof(CustomTabbedPage), (double)15, BindingMode.TwoWay);

        public static readonly BindableProperty PageChangedCommandProperty =
            BindableProperty.Create(nameof(PageChangedCommand), typeof(Command), typeof(CustomTabbedPage), default(Command), BindingMode.TwoWay);

        /// <summary>
        /// Command to be executed when page changes.
        /// </summary>
        public Command PageChangedCommand
        {
            get { return (Command)GetValue(PageChangedCommandProperty); }
            set { SetValue(PageChangedCommandProperty, value); }
        }

        /// <summary>
        /// Gets margin of the bar.
        /// </summary>
        public Thickness BarMargin
        {
            get { return (Thickness)GetValue(BarMarginProperty); }
            set { SetValue(BarMarginProperty, value); }
        }

        /// <summary>
        /// Gets height of the bar.
        /// </summary>
        public double BarHeight
        {
            get { return (double)GetValue(BarHeightProperty); }
            set { SetValue(BarHeightProperty, value); }
        }

        /// <summary>
        /// Gets font size of the bar.
        /// </summary>
        public double BarFontSize
        {
            get { return (double)GetValue(BarFontSizeProperty); }
            set { SetValue(BarFontSizeProperty, value); }
        }

        private void OnCurrentPageChanged(object sender, EventArgs e)
        {
            // The command gets the selected page's binding context, not the page itself. Nothing
            // happens if no command is bound.
            this.PageChangedCommand?.Execute(CurrentPage.BindingContext);
        }
    }
}
