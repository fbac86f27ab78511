/*
 * Shows a time row made of an optional icon, a caption, a time label, an AM/PM label and a
 * disclosure button, all over a hidden TimePicker. The bindable Time property and the picker are
 * kept in step in both directions. Setting Time copies it into the picker and relabels. A picker
 * change writes back to Time and queues TimeChangedCommand on the main thread. Tapping the row or
 * the disclosure button loads Time into the picker and reopens it. The tab-index property orders
 * the child elements differently on iOS and on other platforms.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using LanveDor.Common;
using LanveDor.Extensions;

namespace LanveDor
{
    public partial class AvailabilityTimePicker : ContentView
    {
        public static readonly BindableProperty ImageProperty =
            BindableProperty.Create(propertyName: nameof(Image),
                                    returnType: typeof(string),
                                    declaringType: typeof(AvailabilityTimePicker),
                                    defaultValue: null,
                                    defaultBindingMode: BindingMode.OneWay,
                                    propertyChanged: OnImageChanged);

        public static readonly BindableProperty TextProperty =
            BindableProperty.Create(propertyName: nameof(Text),
                                    returnType: typeof(string),
                                    declaringType: typeof(AvailabilityTimePicker),
                                    defaultValue: null,
                                    defaultBindingMode: BindingMode.OneWay,
                                    propertyChanged: OnTextChanged);

        /// <summary>
        /// Two-way by default so that a time chosen in the picker flows back to the bound source.
        /// </summary>
        public static readonly BindableProperty TimeProperty =
            BindableProperty.Create(propertyName: nameof(Time),
                                    returnType: typeof(TimeSpan),
                                    declaringType: typeof(AvailabilityTimePicker),
                                    defaultValue: default(TimeSpan),
                                    defaultBindingMode: BindingMode.TwoWay,
                                    propertyChanged: OnTimeChanged);

        /// <summary>
        /// Runs after each user-made time change, with a null parameter.
        /// </summary>
        public static readonly BindableProperty TimeChangedCommandProperty =
            BindableProperty.Create(propertyName: nameof(TimeChangedCommand),
                                    returnType: typeof(ICommand),
                                    declaringType: typeof(AvailabilityTimePicker),
                                    defaultValue: null);

        /// <summary>
        /// Holds a base tab index as a string; it is parsed to an int when it changes.
        /// </summary>
        public static readonly BindableProperty AvailabilityTimePickerTabIndexProperty =
            BindableProperty.Create(propertyName: nameof(AvailabilityTimePickerTabIndex),
                                    returnType: typeof(string),
                                    declaringType: typeof(AvailabilityTimePicker),
                                    defaultValue: null,
                                    defaultBindingMode: BindingMode.OneWay,
                                    propertyChanged: OnAvailabilityTimePickerTabIndexChanged);

        public AvailabilityTimePicker()
        {
            InitializeComponent();

            timePicker.Format = "h:mm tt";
            // Set from the current clock, because the default Time does not raise OnTimeChanged.
            // The labels keep this time until Time gets a non-default value.
            timeLabel.Text = DateTime.Now.GetAccessibilityShortFormattedTime();
            timeLabelAMPM.Text = DateTime.Now.GetAccessibilityShortFormattedTimePeriod();
            disclosureIndicator.Command = new Command(OnDisclosureTapped);
        }

        public string Image
        {
            get
            {
                return (string)GetValue(ImageProperty);
            }
            set
            {
                SetValue(ImageProperty, value);
            }
        }

        public string Text
        {
            get
            {
                return (string)GetValue(TextProperty);
            }
            set
            {
                SetValue(TextProperty, value);
            }
        }

        public TimeSpan Time
        {
            get
            {
                return (TimeSpan)GetValue(TimeProperty);
            }
            set
            {
                SetValue(TimeProperty, value);
            }
        }

        public ICommand TimeChangedCommand
        {
            get { return (ICommand)GetValue(TimeChangedCommandProperty); }
            set
            {
                SetValue(TimeChangedCommandProperty, value);
            }
        }

        public string AvailabilityTimePickerTabIndex
        {
            get { return (string)GetValue(AvailabilityTimePickerTabIndexProperty); }

            set
            {
                SetValue(AvailabilityTimePickerTabIndexProperty, value);
            }
        }

        static void OnImageChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var availabilityTimePicker = (AvailabilityTimePicker)bindable;
            
            availabilityTimePicker.UpdateImage();
        }

        static void OnTextChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var availabilityTimePicker = (AvailabilityTimePicker)bindable;

            availabilityTimePicker.textLabel.Text = (string)newValue;
            // Gives the disclosure button a spoken name made of the localized "Edit" string and
            // the caption.
            AutomationProperties.SetName(availabilityTimePicker.disclosureIndicator, $"{ResourceHelper.GetString("Edit")} {(string)newValue}");
        }

        static void OnTimeChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var availabilityTimePicker = (AvailabilityTimePicker)bindable;

            availabilityTimePicker.UpdatePickerTime();
        }

        void OnTimePickerPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Ignores other picker properties and echoes of the current Time. Setting Time below
            // runs UpdatePickerTime, which writes the same value back into the picker; without the
            // equality check that write could loop.
            if (e.PropertyName != TimePicker.TimeProperty.PropertyName || timePicker.Time == Time)
            {
                return;
            }

            // For example, if the user picks 14:30 while Time is 09:00, Time becomes 14:30 here.
            // OnTimeChanged then also relabels, so the two label writes below repeat that work.
            Time = timePicker.Time;
            timeLabel.Text = DateTime.Today.Combine(Time).GetAccessibilityShortFormattedTime();
            timeLabelAMPM.Text = DateTime.Today.Combine(Time).GetAccessibilityShortFormattedTimePeriod();

            // Posted to the main thread, so the command runs after this property-change handling
            // has returned.
            Device.BeginInvokeOnMainThread(() =>
            {
                TimeChangedCommand?.Execute(null);
            });
        }

        static void OnAvailabilityTimePickerTabIndexChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is AvailabilityTimePicker availabilityTimePicker)
            {
                // On iOS the caption and both time labels share base n and the button gets n+5.
                // Otherwise the time labels get n, the caption n+5 and the button n+7. With "10",
                // iOS gives 10,10,10,15, and other platforms give 10,10,15,17.
                if (VisualDesign.IsiOS)
                {
                    availabilityTimePicker.textLabel.TabIndex = int.Parse(newValue?.ToString());
                    availabilityTimePicker.timeLabel.TabIndex = int.Parse(newValue?.ToString());
                    availabilityTimePicker.timeLabelAMPM.TabIndex = int.Parse(newValue?.ToString());
                    availabilityTimePicker.disclosureIndicator.TabIndex = int.Parse(newValue?.ToString()) + 5;
                }
                else
                {
                    availabilityTimePicker.timeLabel.TabIndex = int.Parse(newValue?.ToString());
                    availabilityTimePicker.timeLabelAMPM.TabIndex = int.Parse(newValue?.ToString());
                    availabilityTimePicker.textLabel.TabIndex = int.Parse(newValue?.ToString()) + 5;
                    availabilityTimePicker.disclosureIndicator.TabIndex = int.Parse(newValue?.ToString()) + 7;
                }
            }
        }

        void UpdateImage()
        {
            // An empty or null path leaves the previous image source in place.
            if (Image.IsNotEmpty())
            {
                image.Source = ImageSource.FromFile(Image);
            }
        }

        void UpdatePickerTime()
        {
            // Feeds OnTimePickerPropertyChanged, whose equality check stops it at once because the
            // picker now matches Time.
            timePicker.Time = Time;
            timeLabel.Text = DateTime.Today.Combine(Time).GetAccessibilityShortFormattedTime();
            timeLabelAMPM.Text = DateTime.Today.Combine(Time).GetAccessibilityShortFormattedTimePeriod();
        }

        void OnTapped(object sender, EventArgs e)
        {
            // Resets the picker to the bound Time, so a picker value that never reached Time is
            // not shown again.
            timePicker.Time = Time;
            Device.BeginInvokeOnMainThread(ShowTimePicker);
        }

        void ShowTimePicker()
        {
            // Unfocus before Focus, so the focus request starts from an unfocused state even when
            // the picker already held focus.
            timePicker.Unfocus();
            timePicker.Focus();
        }

        void OnDisclosureTapped()
        {
            // Same steps as OnTapped; it is wired to the disclosure button's Command in the
            // constructor.
            timePicker.Time = Time;
            Device.BeginInvokeOnMainThread(ShowTimePicker);
        }
    }
}
