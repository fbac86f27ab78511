/*
 * Shows seven switches, one per weekday, and keeps them and a bound collection of days in step in
 * both directions. Changes to the bound collection, or a new collection, reset every switch from
 * it; flipping a switch adds or removes its day in the collection and then runs
 * SelectionChangedCommand. Because the collection raises CollectionChanged on each edit, a switch
 * change also flows back through UpdateItems, and the picker holds no selection of its own.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Windows.Input;
using LanveDor.Common;
using Xamarin.Forms;

namespace LanveDor
{
    /// <summary>
    /// One switch per day of the week; the switched-on days are kept in Selected and SelectionChangedCommand runs on each change.
    /// </summary>
    public class WeekdayPicker : StackLayout
    {
        /// <summary>
        /// OnSelectedChanged runs on every new value, including null, so the switches always
        /// reflect the collection currently bound.
        /// </summary>
        public static readonly BindableProperty SelectedProperty = BindableProperty.Create(nameof(Selected), typeof(ObservableCollection<DayOfWeek>), typeof(WeekdayPicker), propertyChanged: OnSelectedChanged);
        public ObservableCollection<DayOfWeek> Selected
        {
            get { return (ObservableCollection<DayOfWeek>)GetValue(SelectedProperty); }
            set { SetValue(SelectedProperty, value); }
        }

        public static readonly BindableProperty SelectionChangedCommandProperty = BindableProperty.Create(nameof(SelectionChangedCommand), typeof(ICommand), typeof(WeekdayPicker));
        public ICommand SelectionChangedCommand
        {
            get { return (ICommand)GetValue(SelectionChangedCommandProperty); }
            set { SetValue(SelectionChangedCommandProperty, value); }
        }

        public WeekdayPicker()
        {
            Spacing = 0;
            // Enum.GetValues yields the seven days in enum order, Sunday first, so the switches
            // are stacked Sunday to Saturday.
            foreach (DayOfWeek day in Enum.GetValues(typeof(DayOfWeek)))
            {
                var item = new WeekdayPickerItem
                {
                    Weekday = day,
                    NameOfDay = ResourceHelper.GetLocalizedDayOfWeek(day),
                    IsSelected = false
                };
                // Each item binds against itself, so its own bindings read its Weekday, NameOfDay
                // and IsSelected.
                item.BindingContext = item;
                item.SelectedChanged += OnItemSelectedChanged;
                Children.Add(item);
            }
        }

        /// <summary>
        /// Moves the CollectionChanged handler from the old collection to the new one; without the
        /// removal, edits to a replaced collection would still reset these switches.
        /// </summary>
        private static void OnSelectedChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var picker = (WeekdayPicker)bindable;
            if (oldValue is INotifyCollectionChanged oldDays)
            {
                oldDays.CollectionChanged -= picker.OnSelectedDaysChanged;
            }
            if (newValue is INotifyCollectionChanged newDays)
            {
                newDays.CollectionChanged += picker.OnSelectedDaysChanged;
            }
            picker.UpdateItems();
        }

        private void OnSelectedDaysChanged(object sender, NotifyCollectionChangedEventArgs e) => UpdateItems();

        private void UpdateItems()
        {
            foreach (var child in Children)
            {
                if (child is WeekdayPickerItem item)
                {
                    // With no collection bound every switch is turned off.
                    item.IsSelected = Selected?.Contains(item.Weekday) ?? false;
                }
            }
        }

        private void OnItemSelectedChanged(object sender, bool isSelected)
        {
            var day = ((WeekdayPickerItem)sender).Weekday;
            // Nothing happens when no collection is bound or when the collection already agrees
            // with the switch, so a matching state adds no duplicate day and runs no command.
            if (Selected == null || Selected.Contains(day) == isSelected)
            {
                return;
            }

            if (isSelected)
            {
                // Days are appended in the order they are switched on, not weekday order, and the
                // add raises CollectionChanged, which re-runs UpdateItems.
                Selected.Add(day);
            }
            else
            {
                Selected.Remove(day);
            }

            // The command gets a null parameter and runs only when CanExecute(null) is true.
            if (SelectionChangedCommand?.CanExecute(null) == true)
            {
                SelectionChangedCommand.Execute(null);
            }
        }
    }
}
