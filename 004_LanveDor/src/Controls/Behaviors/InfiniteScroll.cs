/*
 * Watches a ListView's ItemAppearing and fires LoadMoreCommand once the last item of ItemsSource
 * appears and the command allows it.
 */
using System.Collections;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;

namespace LanveDor.Controls.Behaviors
{
    /// <summary>
    /// Asks for the next page of a list: runs LoadMoreCommand when the list's last item comes into view.
    /// </summary>
    public class InfiniteScroll : Behavior<ListView>
    {
        public static readonly BindableProperty LoadMoreCommandProperty = BindableProperty.Create(nameof(LoadMoreCommand), typeof(ICommand), typeof(InfiniteScroll));
        public ICommand LoadMoreCommand
        {
            get { return (ICommand)GetValue(LoadMoreCommandProperty); }
            set { SetValue(LoadMoreCommandProperty, value); }
        }

        private ListView associatedList;

        protected override void OnAttachedTo(ListView bindable)
        {
            base.OnAttachedTo(bindable);
            associatedList = bindable;
            // Behaviors do not inherit the list's binding context. It is copied here and refreshed
            // on BindingContextChanged, so LoadMoreCommand can bind to the page's view model.
            BindingContext = bindable.BindingContext;
            bindable.BindingContextChanged += OnListBindingContextChanged;
            bindable.ItemAppearing += OnItemAppearing;
        }

        protected override void OnDetachingFrom(ListView bindable)
        {
            // Unsubscribing stops the list from referencing this behavior once it is detached.
            bindable.BindingContextChanged -= OnListBindingContextChanged;
            bindable.ItemAppearing -= OnItemAppearing;
            associatedList = null;
            base.OnDetachingFrom(bindable);
        }

        private void OnListBindingContextChanged(object sender, System.EventArgs e)
        {
            BindingContext = associatedList?.BindingContext;
        }

        private void OnItemAppearing(object sender, ItemVisibilityEventArgs e)
        {
            var items = associatedList?.ItemsSource as IEnumerable;
            // The whole source is walked on every appearing item to find its last element; an
            // empty source gives null, so nothing loads.
            var last = items?.Cast<object>().LastOrDefault();
            // The CanExecute check stops a second load while one is running, for example with a
            // ThrottledCommand that is still awaiting.
            if (last != null && Equals(e.Item, last) && LoadMoreCommand?.CanExecute(null) == true)
            {
                LoadMoreCommand.Execute(null);
            }
        }
    }
}
