/*
 * Rebuilds all children from the item source and template when either property changes or an
 * observable source raises CollectionChanged. Each rebuild clears every child and recreates one
 * per item, so generated views keep no state across changes. A selector template picks a template
 * per item.
 */
using System.Collections;
using System.Collections.Specialized;
using Xamarin.Forms;

namespace LanveDor
{
    /// <summary>
    /// A flex layout that makes one child per item of ItemsSource from ItemTemplate, the item being the child's binding context.
    /// </summary>
    public class CustomFlexLayout : FlexLayout
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(CustomFlexLayout), propertyChanged: OnItemsSourceChanged);
        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        public static readonly BindableProperty ItemTemplateProperty = BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(CustomFlexLayout), propertyChanged: (b, o, n) => ((CustomFlexLayout)b).Populate());
        public DataTemplate ItemTemplate
        {
            get { return (DataTemplate)GetValue(ItemTemplateProperty); }
            set { SetValue(ItemTemplateProperty, value); }
        }

        private static void OnItemsSourceChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var layout = (CustomFlexLayout)bindable;
            // Unsubscribing from the old collection stops a replaced source from still triggering
            // rebuilds of this layout.
            if (oldValue is INotifyCollectionChanged oldCollection)
            {
                oldCollection.CollectionChanged -= layout.OnCollectionChanged;
            }
            if (newValue is INotifyCollectionChanged newCollection)
            {
                newCollection.CollectionChanged += layout.OnCollectionChanged;
            }
            layout.Populate();
        }

        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) => Populate();

        private void Populate()
        {
            Children.Clear();
            // Children are cleared before this check, so a null source or a null template leaves
            // the layout empty.
            if (ItemsSource == null || ItemTemplate == null)
            {
                return;
            }

            foreach (var item in ItemsSource)
            {
                // A selector is first asked for the concrete template of each item, and that
                // template is the one whose content is created.
                var template = ItemTemplate is DataTemplateSelector selector ? selector.SelectTemplate(item, this) : ItemTemplate;
                var content = template.CreateContent();
                // ViewCell content is unwrapped to its View; content that is neither a ViewCell
                // nor a View is skipped without error.
                var view = content is ViewCell cell ? cell.View : content as View;
                if (view != null)
                {
                    view.BindingContext = item;
                    Children.Add(view);
                }
            }
        }
    }
}
