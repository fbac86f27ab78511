/*
 * Day-of-week picker item that shows a day name in a label and a selection switch. Setting the
 * bindable IsSelected pushes the value into the switch. User toggles are reported only through the
 * SelectedChanged event and are not written back to IsSelected.
 */
using Prism.Commands;
using System;
using Xamarin.Forms;

namespace LanveDor
{
    public partial class WeekdayPickerItem : StackLayout
    {
        #region Public properties

        /// <summary>
        /// The default value is null, which the switch displays as off.
        /// </summary>
        public static readonly BindableProperty IsSelectedProperty =
        BindableProperty.Create(propertyName: "IsSelected",
            returnType: typeof(bool?),
            declaringType: typeof(WeekdayPickerItem),
            propertyChanged: OnIsSelectedChanged,
            defaultBindingMode: BindingMode.TwoWay);

        public static readonly BindableProperty NameOfDayProperty =
        BindableProperty.Create(propertyName: "NameOfDay",
            returnType: typeof(string),
            declaringType: typeof(WeekdayPickerItem),
            propertyChanged: OnNameOfDayChanged,
            defaultBindingMode: BindingMode.TwoWay);

        public string NameOfDay
        {
            get => (string) GetValue(NameOfDayProperty);
            set => SetValue(NameOfDayProperty, value);
        }

        public bool? IsSelected
        {
            get => (bool?)GetValue(IsSelectedProperty);
            set => SetValue(IsSelectedProperty, value);
        }

        /// <summary>
        /// Plain property without change notification, so bindings to it do not update the control.
        /// </summary>
        public DayOfWeek Weekday
        {
            get;
            set;
        }

        #endregion


        public WeekdayPickerItem()
        {
            InitializeComponent();
        }

        private static void OnNameOfDayChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var control = (WeekdayPickerItem) bindable;
            if (newValue is string newName)
            {
                control.NameOfDay = newName;
                // A null name is not a string, so the label keeps its previous text.
                control.characterLabel.Text = newName;
            }
        }

        private static void OnIsSelectedChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var control = (WeekdayPickerItem)bindable;
            // Null maps to off.
            control.daySwitch.IsToggled = (newValue as bool?) ?? false;
            // Removing the handler before adding it keeps exactly one subscription however often
            // IsSelected changes. Switch toggles raise SelectedChanged only after IsSelected has
            // changed at least once.
            control.daySwitch.Toggled -= control.OnDaySwitchToggled;
            control.daySwitch.Toggled += control.OnDaySwitchToggled;

        }

        private void OnDaySwitchToggled(object sender, ToggledEventArgs e)
        {
            // Also fires when a later IsSelected change flips the switch, not just on user taps.
            LaunchSelectedChangeEvent(e.Value);
        }

        #region Public events

        public event EventHandler<bool> SelectedChanged;

        #endregion

        private void LaunchSelectedChangeEvent(bool selectedValue)
        {
            SelectedChanged?.Invoke(this, selectedValue);
        }
    }
}
