/*
 * Display state for one interview time slot: the raw start, end and AM/PM strings, colors, icons,
 * and lazily built display and accessibility texts. FormattedText and
 * TempFormattedTextAccessibility each parse the strings onto the day of Date the first time they
 * are read. They cache the result, or an empty string when parsing fails. Selecting swaps the text
 * color and appends a localized "Selected" word to the accessibility text. Deselecting restores
 * both.
 */
using System;
using System.Windows.Input;
using LanveDor.Resources;
using LanveDor.Services.Models;
using Xamarin.Forms;

namespace LanveDor.ViewModels
{
    public class AvailableTimeSlotViewModel : ViewModelBase
    {
        private string startTime;
        private string endTime;
        private string amPm;
        private Color textColor;
        private bool isSelected;
        private Color selectedTextColor;
        private Color originalTextColor;
        private string formattedText;
        private string tempFormattedTextAccessibility;
        private String formattedTextAccessibility;
        private bool isInPersonTimeSlot = false;
        private string icon;
        
        /// <summary>
        /// In an English culture this gives text like "9:00 AM", which is lowercased to "9:00 am"
        /// before display.
        /// </summary>
        private const string TIME_SLOT_FORMAT = "h:mm tt";
        public ICommand OnTimeSlotTappedCommand { get; set; }
        public InterviewTimeSlot TimeSlot { get; set; }
        public DateTime Date { get; set; }

        public String StartTime
        {
            get => startTime;
            set => SetProperty(ref startTime, value);
        }

        public String EndTime
        {
            get => endTime;
            set => SetProperty(ref endTime, value);
        }

        public String AmPm
        {
            get => amPm;
            set => SetProperty(ref amPm, value);
        }

        public Color TextColor
        {
            get => textColor;
            set => SetProperty(ref textColor, value);
        }

        public Color SelectedTextColor
        {
            get => selectedTextColor;
            set => SetProperty(ref selectedTextColor, value);
        }

        public bool IsInPersonTimeSlot
        {
            get => isInPersonTimeSlot;
            set => SetProperty(ref isInPersonTimeSlot, value);
        }

        public String Icon
        {
            get => icon;
            set => SetProperty(ref icon, value);
        }

        /// <summary>
        /// Computed from Icon on every read. Icon's setter raises change notices only for Icon
        /// itself.
        /// </summary>
        public bool IsIconAvailable
        {
            get
            {
                return Icon != null;
            }
        }

        private string selectedIcon;

        public string SelectedIcon
        {
            get => selectedIcon;
            set => SetProperty(ref selectedIcon, value);
        }

        public bool IsSelected
        {
            get => isSelected;
            set
            {
                if (isSelected == value)
                {
                    return;
                }

                // Branches on the new value: true saves the current color before applying the
                // selected one.
                if (value)
                {
                    originalTextColor = TextColor;
                    TextColor = SelectedTextColor;

                    // Reading TempFormattedTextAccessibility here may trigger its first parse. If
                    // parsing fails, the result is just a space followed by the "Selected" word.
                    FormattedTextAccessibility = TempFormattedTextAccessibility + " " + GetString("Selected", false);
                }
                else
                {
                    TextColor = originalTextColor;
                    FormattedTextAccessibility = TempFormattedTextAccessibility;
                }

                SetProperty(ref isSelected, value);
            }
        }

        public string FormattedText
        {
            get
            {
                // The null check makes the text compute once. Later changes to StartTime, AmPm,
                // EndTime or Date are not reflected, and an empty result from a failed parse is
                // kept without retrying.
                if (formattedText == null)
                {
                    try
                    {
                        // AmPm is joined only to StartTime, so EndTime must parse alone. For
                        // example, "9:00" plus "AM" and an EndTime of "10:00 AM" give "9:00 am -
                        // 10:00 am".
                        var from = Date.Date.Add(DateTime.Parse(StartTime + " " + AmPm).TimeOfDay);
                        var to = Date.Date.Add(DateTime.Parse(EndTime).TimeOfDay);
                        formattedText = $"{from.ToString(TIME_SLOT_FORMAT)} - {to.ToString(TIME_SLOT_FORMAT)}".ToLower();
                        // The first read of FormattedText also sets FormattedTextAccessibility to
                        // the unselected accessibility text.
                        FormattedTextAccessibility = TempFormattedTextAccessibility;
                    }
                    catch (Exception e)
                    {
                        Log.Debug($"Could not parse {StartTime} {AmPm} {EndTime}: {e}");
                        formattedText = string.Empty;
                    }
                }

                return formattedText;
            }
        }

        public string TempFormattedTextAccessibility
        {
            get
            {
                if (tempFormattedTextAccessibility == null)
                {
                    try
                    {
                        var from = Date.Date.Add(DateTime.Parse(StartTime + " " + AmPm).TimeOfDay);
                        var to = Date.Date.Add(DateTime.Parse(EndTime).TimeOfDay);
                        // The localized interview-type word is fixed by IsInPersonTimeSlot at the
                        // first read, because the result is cached.
                        var type = IsInPersonTimeSlot ? GetString("InPersonInterview", false) : GetString("PhoneInterview", false);
                        tempFormattedTextAccessibility = $"{from.ToString(TIME_SLOT_FORMAT)} - {to.ToString(TIME_SLOT_FORMAT)} {type}".ToLower();
                    }
                    catch (Exception e)
                    {
                        Log.Debug($"Could not parse {StartTime} {AmPm} {EndTime}: {e}");
                        tempFormattedTextAccessibility = string.Empty;
                    }
                }

                return tempFormattedTextAccessibility;
            }
        }

        public String FormattedTextAccessibility
        {
            get => formattedTextAccessibility;
            set => SetProperty(ref formattedTextAccessibility, value);
        }

    }
}
