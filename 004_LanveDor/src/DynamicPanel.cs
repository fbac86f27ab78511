/*
 * Builds a vertical stack of views from a bindable item list and a data template, optionally
 * putting separator lines between items. Each change callback rebuilds only once both ItemsSource
 * and ItemTemplate are set, so they can be assigned in either order. Rebuilding discards all
 * existing children and creates one view per item, whose BindingContext is that item.
 */
using Xamarin.Forms;
using System.Collections;
using System.Collections.Generic;

namespace LanveDor
{
    public class DynamicPanel : StackLayout
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create("ItemsSource", typeof(IEnumerable), typeof(DynamicPanel), null, BindingMode.OneWay, null, OnItemsSourceChanged);
        public static readonly BindableProperty ItemTemplateProperty = BindableProperty.Create("ItemTemplate", typeof(DataTemplate), typeof(DynamicPanel), null, BindingMode.OneWay, null, OnItemTemplateChanged);
        /// <summary>
        /// HasSeparator and SeparatorMargin have no change callbacks, so they take effect only at
        /// the next rebuild.
        /// </summary>
        public static readonly BindableProperty HasSeparatorProperty = BindableProperty.Create("HasSeparator", typeof(bool), typeof(DynamicPanel), false);
        public static readonly BindableProperty SeparatorMarginProperty = BindableProperty.Create("SeparatorMargin", typeof(Thickness), typeof(DynamicPanel), new Thickness());

        #region Properties

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public DataTemplate ItemTemplate
        {
            get => (DataTemplate)GetValue(ItemTemplateProperty);
            set => SetValue(ItemTemplateProperty, value);
        }

        public bool HasSeparator
        {
            get => (bool)GetValue(HasSeparatorProperty);
            set => SetValue(HasSeparatorProperty, value);
        }

        public Thickness SeparatorMargin
        {
            get => (Thickness)GetValue(SeparatorMarginProperty);
            set => SetValue(SeparatorMarginProperty, value);
        }
        #endregion

        #region Updating UI Events
        private static void OnItemTemplateChanged(BindableObject bindable, object oldVal, object newVal)
        {
            if (bindable is DynamicPanel panel && panel.ItemsSource != null)
            {
                panel.BuildLayout();
            }
        }

        /// <summary>
        /// Only replacing the ItemsSource reference rebuilds; adding to an existing collection does
        /// not, since nothing here listens for collection changes.
        /// </summary>
        private static void OnItemsSourceChanged(BindableObject bindable, object oldVal, object newVal)
        {
            if (bindable is DynamicPanel panel && panel.ItemTemplate != null)
            {
                panel.BuildLayout();
            }
        }

        void BuildLayout()
        {
            // Setting ItemsSource to null leaves the current children in place, because this
            // returns before the clear.
            if (ItemsSource == null || ItemTemplate == null)
            {
                return;
            }

            Children.Clear();

            // A margin equal to the default all-zero Thickness counts as unset, leaving the
            // separator's style margin untouched.
            var isMarginSet = SeparatorMargin != new Thickness();
            var isFirstSeparator = true;

            foreach (var item in ItemsSource)
            {
                if (HasSeparator)
                {
                    // Separators go before every item except the first, so three items yield item,
                    // line, item, line, item: five children.
                    if (!isFirstSeparator)
                    {
                        var boxView = new BoxView
                        {
                            Style = (Style)App.CurrentApp.Resources["LineSeparator"],
                        };

                        if (isMarginSet)
                        {
                            boxView.Margin = SeparatorMargin;
                        }

                        Children.Add(boxView);
                    }
                    else
                    {
                        isFirstSeparator = false;
                    }
                }

                // The template must produce a View, or this cast throws.
                var view = (View)ItemTemplate.CreateContent();
                view.BindingContext = item;

                Children.Add(view);
            }
        }
        #endregion
    }
}
