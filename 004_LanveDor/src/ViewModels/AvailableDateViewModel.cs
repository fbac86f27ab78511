/*
 * Holds one day's display state in a date picker: labels, current and selected colors, the
 * interview day, a tap command and that day's time slots. Selecting the day saves its current
 * colors and swaps in the selected ones. Deselecting puts the saved colors back. SelectedTextColor
 * and SelectedBackgroundColor must therefore be set before the first selection. TimeSlots and
 * OriginalTimeSlots are two separate bindable collections, and this class never fills either of
 * them.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;
using LanveDor.Services.Models;
using Xamarin.Forms;

namespace LanveDor.ViewModels
{
    public class AvailableDateViewModel : ViewModelBase
    {
        private string weekDay;
        private string monthDay;
        private Color textColor;
        private Color backgroundColor;
        private bool isSelected;
        private Color selectedTextColor;
        private Color selectedBackgroundColor;
        private string weekMonthDay;
        /// <summary>
        /// Hold the colors in place at the moment of selection, so deselecting can restore them.
        /// </summary>
        private Color originalTextColor;
        private Color originalBackgroundColor;

        public ICommand OnDayTappedCommand { get; set; }
        public InterviewDay Date { get; set; }

        public string WeekDay
        {
            get => weekDay;
            set => SetProperty(ref weekDay, value);
        }

        public string MonthDay
        {
            get => monthDay;
            set => SetProperty(ref monthDay, value);
        }

        public Color TextColor
        {
            get => textColor;
            set => SetProperty(ref textColor, value);
        }

        public Color BackgroundColor
        {
            get => backgroundColor;
            set => SetProperty(ref backgroundColor, value);
        }

        public Color SelectedTextColor
        {
            get => selectedTextColor;
            set => SetProperty(ref selectedTextColor, value);
        }

        public Color SelectedBackgroundColor
        {
            get => selectedBackgroundColor;
            set => SetProperty(ref selectedBackgroundColor, value);
        }

        public string WeekMonthDay
        {
            get => weekMonthDay;
            set => SetProperty(ref weekMonthDay, value);
        }

        public bool IsSelected
        {
            get => isSelected;
            set
            {
                // Without this guard, selecting twice would save the already-selected colors as
                // the originals and lose the real ones.
                if (isSelected == value)
                {
                    return;
                }

                // The field still holds the old state here, so true means the day is being
                // deselected. For example, black text with a white selected color turns white on
                // selection and returns to black on deselection.
                if (isSelected)
                {
                    TextColor = originalTextColor;
                    BackgroundColor = originalBackgroundColor;
                }
                else
                {
                    originalTextColor = TextColor;
                    originalBackgroundColor = BackgroundColor;

                    // The selected colors are copied at selection time, so changing
                    // SelectedTextColor later does not affect a day that is already selected.
                    TextColor = SelectedTextColor;
                    BackgroundColor = SelectedBackgroundColor;
                }

                // Set last, so bindings see the new colors before the IsSelected change
                // notification.
                SetProperty(ref isSelected, value);
            }
        }

        private ObservableCollection<AvailableTimeSlotViewModel> timeSlots;
        private ObservableCollection<AvailableTimeSlotViewModel> originalTimeSlots;

        /// <summary>
        /// Stored and notified independently of TimeSlots. Neither collection is copied from the
        /// other here.
        /// </summary>
        public ObservableCollection<AvailableTimeSlotViewModel> OriginalTimeSlots
        {
            get => originalTimeSlots;
            set => SetProperty(ref originalTimeSlots, value);
        }

        public ObservableCollection<AvailableTimeSlotViewModel> TimeSlots
        {
            get => timeSlots;
            set => SetProperty(ref timeSlots, value);
        }
    }
}
