/*
 * Builds an interview card's display fields once, in the constructor, from an Interview model.
 * These include the id, a brand-prefixed title, the map position, a two-line date and time range,
 * start text, and localized duration, appointment and distance strings. Nothing is recomputed
 * later, so relative texts such as the appointment string reflect the moment the card was built.
 */
using System;
using System.Windows.Input;
using LanveDor.Common;
using LanveDor.Environment;
using LanveDor.Extensions;
using LanveDor.Services.Analytics;
using LanveDor.Services.Models;
using LanveDor.Services.Models.Enums;
using Xamarin.Forms.Maps;
using LanveDor.ViewModels;
using Prism.Navigation;

namespace LanveDor
{
    public class InterviewCardViewModel : CardViewModel
    {
        /// <summary>
        /// Full day name, full month name, two-digit day and four-digit year.
        /// </summary>
        private const string DATE_FORMAT = "dddd, MMMM dd yyyy";
		private const string TIME_FORMAT = "h:mm tt";
		private Interview interview;
		private IApplicationStateManager applicationStateManager;
        public Interview Interview
        {
            get { return this.interview;  }
        }

        public ICommand OpenInterviewDetailsCommand { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public string DateAndTime { get; set; }
        public string StartText { get; set; }

        public InterviewCardViewModel(Interview interview, IApplicationStateManager applicationStateManager)
        {
            this.interview = interview;
            this.applicationStateManager = applicationStateManager;
            this.Id = interview.Id;
			this.Type = CardType.Interview;
			this.IndicatorColor = App.CurrentApp.Brand.BrandColors.PrimaryBrand;
			this.Address = this.interview.InterviewAddress;

            // Position is set only when both coordinates are non-zero; a missing address or a zero
            // coordinate leaves it unset.
            if ((this.interview.InterviewAddress?.Lat ?? 0) != 0 && (this.interview.InterviewAddress?.Long ?? 0) != 0)
            {
                this.Position = new Position(this.interview.InterviewAddress.Lat, this.interview.InterviewAddress.Long);
            }

            this.Description = this.interview.Description;
      
            this.Title = App.CurrentApp.Brand.Name + " " + (interview.InterviewMethod == InterviewMethod.InPerson ? this.GetString("Interview") : this.GetString("PhoneInterview"));

            // In demo mode the interview date is converted to local time; otherwise it is used as
            // stored.
            if (applicationStateManager != null && applicationStateManager.IsInDemoMode)
            {
                this.StartTime = this.interview.InterviewDate.ToLocalTime();
            }
            else
            {
                this.StartTime = this.interview.InterviewDate;
            }

            // Duration is in minutes, so 45 puts the end 45 minutes after the start.
            this.EndTime = this.StartTime.AddMinutes(this.interview.Duration);

            // Builds two lines: the date on the first, then "start - end" in hour-minute form on
            // the second.
            this.DateAndTime = this.StartTime.ToString(DATE_FORMAT);
            this.DateAndTime += System.Environment.NewLine;
            this.DateAndTime += this.StartTime.ToString(TIME_FORMAT) + " - " + this.EndTime.ToString(TIME_FORMAT);

            var startTextKey = interview.InterviewMethod == InterviewMethod.InPerson ? "InPersonInterview" : "PhoneInterview";
            this.StartText = ResourceHelper.GetString(startTextKey, VisualDesign.IsAndroid);
            this.TypeDescription = string.Format(ResourceHelper.GetString("InterviewStartTextFormat", VisualDesign.IsAndroid), StartTime.GetFormattedTime());

            this.Duration = this.GetInterviewDuration();
            this.PostedTime = this.GetInterviewDate();
            // Only in-person interviews show a distance.
            this.DistanceFromHome = interview.InterviewMethod == InterviewMethod.InPerson ? this.GetInterviewDistance() : string.Empty;
            this.CrossBrandName = interview.SisterBrandName;
            this.CrossBrandLogoUrl = interview.SisterBrandLogoUrl;
        }

        private string GetInterviewDistance()
        {
            // A non-positive distance gives empty text, and below 1.51 the one-mile text is used.
            // From 1.51 up the value is rounded with Math.Round's default to-even rule: 1.51 gives
            // 2, 3.5 gives 4 and 2.5 gives 2.
            if (this.interview.Distance > 0)
            {
                if (this.interview.Distance >= 1.51)
                {
                    return this.GetFormattedString("XMilesFromHomeFormat", (int)Math.Round(this.interview.Distance));
                }
                else
                {
                    return this.GetString("OneMileFromHome");
                }
            }

            return string.Empty;
        }

        private string GetInterviewDate()
        {
            // A default StartTime gives empty text. A start still in the future uses the friendly
            // appointment wording, and a start now or past uses the started wording with the time.
            if (this.StartTime > DateTime.MinValue)
            {
                if (DateTime.Now < this.StartTime)
                {
                    return this.GetFormattedString("AppointmentFormat", System.Environment.NewLine + this.StartTime.GetFriendlyString(false));
                }
                else
                {
                    return this.GetFormattedString("AppointmentStartedFormat", System.Environment.NewLine + this.StartTime.GetFormattedTime());
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Under 60 minutes the minutes are shown as-is. From 60 to 89 minutes the ratio rounds to
        /// 1, because 90/60 = 1.5 rounds to even 2, so one hour is shown. Longer durations are
        /// rounded to quarter hours: 100 minutes gives 100/15 = 6.67, which rounds to 7, and 7 ×
        /// .25 = 1.75.
        /// </summary>
        private string GetInterviewDuration()
        {
            if (this.interview.Duration > 0)
            {
                if (this.interview.Duration < 60d)
                {
                    return this.GetFormattedString("AppointmentDurationFormat", this.interview.Duration);
                }
                else
                {
                    var roundedHours = Math.Round(this.interview.Duration / 60d);
                    if (roundedHours <= 1)
                    {
                        return this.GetFormattedString("AppointmentDurationHourFormat", roundedHours);
                    }
                    else
                    {
                        var hoursWithQuarterIncrements = Math.Round(this.interview.Duration / 15d) * .25;
                        return this.GetFormattedString("AppointmentDurationHourFormat", hoursWithQuarterIncrements);
                    }
                }
            }

            return string.Empty;
        }
    }

}
