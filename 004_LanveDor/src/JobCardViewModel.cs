/*
 * Turns a job model into display-ready card text. Every public constructor funnels into the
 * Job/CardType constructor. That constructor fills the fields shared by all card kinds, then
 * switches on CardType to an initializer that casts the job to the matching model. For assigned
 * cards, the start date is combined with the shift start and the device's current UTC offset to
 * get FirstDayStart, choose a next or current label, and, for detail models, compute FirstDayEnd.
 * Past cards instead show a date range and the hours worked. Applied is the only property declared
 * here that notifies changes through SetProperty.
 */
using LanveDor.Extensions;
using LanveDor.Services.Models;
using System;
using System.Linq;
using Xamarin.Forms.Maps;

namespace LanveDor
{
	public class JobCardViewModel : CardViewModel
	{
		/// <summary>
		/// A fixed culture-neutral date part that is recombined with shift times and parsed by
		/// DateTimeOffset.TryParse.
		/// </summary>
		private const string DATE_FORMAT = "yyyy-MM-dd";

		private bool applied;

		/// <summary>
		/// An index and count of 0 leave MatchNumber unset.
		/// </summary>
		public JobCardViewModel(AssignedJobSummary job, bool past = false, bool useLineBreaks = true) : this(job, 0, 0, past, useLineBreaks)
        {
        }

        /// <summary>
        /// The past flag alone decides between the Past and Assigned card types.
        /// </summary>
        public JobCardViewModel(AssignedJobSummary job, int index, int count, bool past, bool useLineBreaks = true) : this(job, past ? CardType.Past : CardType.Assigned, index, count, useLineBreaks)
        {
		}

        public JobCardViewModel(RecommendedJob job, int index, int count, bool useLineBreaks = true) : this(job, CardType.Recommended, index, count, useLineBreaks)
        {
		}

		public JobCardViewModel(RecommendedJobDetails job, bool useLineBreaks = true) : this(job, 0, 0, useLineBreaks)
		{
		}

		public JobCardViewModel(RecommendedJobDetails job, int index, int count, bool useLineBreaks = true) : this(job, CardType.Recommended, index, count, useLineBreaks)
		{
		}

		public JobCardViewModel(OfferedJob job, int index, int count, bool useLineBreaks = true) : this(job, CardType.Offer, index, count, useLineBreaks)
        {
        }

		public JobCardViewModel(OfferedJob job, bool useLineBreaks = true) : this(job, 0, 0, useLineBreaks)
        {
        }

		private string sentenceSeparator;

        /// <summary>
        /// The job's runtime type must match the type argument, or the cast in the switch below
        /// throws InvalidCastException. Recommended needs RecommendedJob, Offer and PWO need
        /// OfferedJob, and Assigned and Past need AssignedJobSummary.
        /// </summary>
        public JobCardViewModel(Job job, CardType type, int index, int count, bool useLineBreaks = true)
		{

			// Goes between a label prefix and its date text, as either a line break or a single
			// space.
			this.sentenceSeparator = useLineBreaks ? System.Environment.NewLine : " ";  // See https://stackoverflow.com/questions/3974647/how-to-make-newline-character-m-work-across-platforms

			this.Job = job;
			this.Type = type;
			this.TypeDescription = job.EmploymentType.ToFriendlyString();
			this.JobTitle = job.JobTitle;
			this.JobNumber = job.Number;
			this.Description = job.Description;
			this.Requirements = job.JobRequirements;
			this.Address = job.Address;
			this.Company = job.Company;
			this.Duration = job.JobDuration.ToJobDurationString();
			this.Id = job.Id;
			this.HasOpenings = false;

			// MIN_DATE is treated as "no date", so PostedTime stays unset.
			if (job.DatePosted > DateTimeExtensions.MIN_DATE)
			{
				PostedTime = GetFormattedString("PostedFormat", sentenceSeparator + job.DatePosted.GetFriendlyString(false));
				AccessibilityPostedTime = PostedTime;
			}

			if (job.Distance > 0)
			{
				// A distance of 0.8 or 1.5 gets the one-mile text, and 2.4 rounds to 2 miles.
				// Math.Round rounds halves to even, so 2.5 also shows 2.
				if (job.Distance >= 1.51)// If 1.50 it was being rounded to 1 - so used 1.51
				{
					DistanceFromHome = GetFormattedString("XMilesFromHomeFormat", (int)Math.Round(job.Distance));
				}
				else
				{
					DistanceFromHome = GetString("OneMileFromHome");
				}
			}
			
			this.IndicatorColor = GetIndicatorColor(type);

			if (job.PayRate > 0)
			{
				this.HourRate = job.PayRate.ToHourRateString();
			}

			// The index is zero-based, so index 0 of 5 shows as 1 of 5. Only recommended cards get
			// a match number here.
			if (count > 0 && this.Type == CardType.Recommended)
			{
				this.MatchNumber = string.Format(GetString("MatchXofYFormat", IsAndroid), index + 1, count);
			}

			// Both coordinates must be nonzero; a null Address leaves Position unset.
			if ((job.Address?.Lat ?? 0) != 0 && (job.Address?.Long ?? 0) != 0)
			{
				this.Position = new Position(job.Address.Lat, job.Address.Long);
			}

			// The tilde is added only when a duration string exists, so an empty duration shows
			// nothing.
			if (this.Duration.IsNotEmpty())
			{
				this.Duration = $"~ {this.Duration}";
			}

			this.Applied = job.Applied && type == CardType.Recommended;

			// A type not listed here keeps only the common fields.
			switch (this.Type)
			{
				case CardType.Recommended:
					this.InitRecommendedJobDetails((RecommendedJob)job);
					break;
				case CardType.Offer:
					this.InitJobOffer((OfferedJob)job);
					break;
				case CardType.Assigned:
					this.InitAssignedJobSummary((AssignedJobSummary)job);
					break;
				case CardType.Past:
					this.InitPastJobSummary((AssignedJobSummary)job);
					break;
				case CardType.PWO:
					this.InitPWO((OfferedJob)job);
					break;
			}
		}

		private void InitRecommendedJobDetails(RecommendedJob job)
		{
			this.JobId = job.JobId;
			// Only the details model carries the schedule fields; a plain recommendation sets just
			// JobId.
			if (job is RecommendedJobDetails details)
			{
				if (details.StartDate > DateTimeExtensions.MIN_DATE)
				{
					this.FirstDay = details.StartDate.ToLocalizedString("D");
				}

				if (details.ShiftStart.IsNotEmpty() && details.ShiftEnd.IsNotEmpty())
				{
					this.ShiftTime = $"{details.ShiftStart} - {details.ShiftEnd}";
				}

				this.SetWorkdays(details.DaysOfWeek);
				this.Transit = details.Transit;
			}
		}

		private void InitJobOffer(OfferedJob offer)
		{
			this.JobId = offer.JobId;
			MatchNumber = GetString("JobOffer", IsAndroid);

			// A value of 3 gives the X-openings text, 1 gives the single-opening text, and 0 or a
			// negative value gives no openings. HasOpenings is true for every offer, even one with
			// no openings.
			if (offer.PositionsRemaining > 1) Openings = GetFormattedString("XOpeningsFormat", offer.PositionsRemaining);
			else if (offer.PositionsRemaining == 1) Openings = GetString("OneOpening");
			else this.Openings = GetString("NoOpenings");

			this.HasOpenings = true;
		}

		private void InitPWO(OfferedJob offer)
		{
			this.JobId = offer.JobId;
			MatchNumber = GetString("WorkOpportunity", IsAndroid);
			this.HasOpenings = false;
		}


		private void InitAssignedJobSummary(AssignedJobSummary job)
		{
			this.JobId = job.AssignmentId;

			// Takes the calendar date of StartDate in UTC, which can differ from the local date
			// near midnight.
			DateTime firstDayStart = job.StartDate.ToUniversalTime();
			string firstDayString = firstDayStart.ToString(JobCardViewModel.DATE_FORMAT);

			// Uses the device's offset at the current moment, not at the start date.
			System.TimeSpan timeZoneOffset = DateTimeOffset.Now.Offset;
			string timeZonePrefix = timeZoneOffset >= System.TimeSpan.Zero ? "+" : "";
			// The "c" format gives [-]hh:mm:ss, and removing the last three characters drops
			// ":ss". For example, an offset of -5 hours gives "-05:00", and +1 hour gives "01:00",
			// which the prefix turns into "+01:00".
			string timeZone = timeZoneOffset.ToString("c");  // 'c' for HH':'mm 'where 'optional element = "(.)+(hours:minutes:seconds)"
			timeZone = timeZone.Remove(timeZone.Length - 3);  // Remove seconds

			DateTimeOffset parsedTime;
			// If parsing fails, parsedTime stays default, whose UtcDateTime is earlier than now,
			// so the label falls to Assignment.
			if (DateTimeOffset.TryParse(firstDayString + " " + job.ShiftStart + " " + timeZonePrefix + timeZone, out parsedTime))
			{
				this.FirstDayStart = parsedTime.DateTime;
			}

			if (parsedTime.UtcDateTime > DateTimeOffset.UtcNow)
			{
				this.MatchNumber = GetString("NextAssignment", IsAndroid);
			}
			else
			{
				this.MatchNumber = GetString("Assignment", IsAndroid);
			}
			
			bool past = false;
			if (parsedTime.Date > DateTimeExtensions.MIN_DATE)
			{
				var prefix = parsedTime.UtcDateTime > DateTimeOffset.UtcNow ? GetString("Starts", false) : GetString("Started", false);
				this.StartsInTime = $"{prefix}{sentenceSeparator}{parsedTime.DateTime.GetFriendlyString(true)}";

				this.FirstDay = parsedTime.DateTime.ToLocalizedString("D");

				// If job start time is in past then Accessibility text should be exact date for app to announce
				if(parsedTime.UtcDateTime < DateTimeOffset.UtcNow)
				{
					// Marks the start as past, so AccessibilityPostedTime below uses the exact
					// date.
					AccessibilityStartsInTime = $"{prefix}{sentenceSeparator}{GetFormattedString("OnDateFormat", parsedTime.DateTime.GetLongFormattedDate())}";
					past = true;
				}
			}

			this.PostedTime = StartsInTime;
			AccessibilityPostedTime = past ? AccessibilityStartsInTime : StartsInTime;

			this.JobLocation = job.Address?.FullAddress;

			this.InitCrossBrandLogo(job);

			// A details model also gets its end time, shift, site and supervisor information.
			if (job is AssignedJobDetails jobDetail)
			{
				this.InitAssignedJobDetail(jobDetail, firstDayString, timeZonePrefix, timeZone);
			}
		}

		private void InitAssignedJobDetail(AssignedJobDetails job, string firstDayString, string timeZonePrefix, string timeZone)
		{
			DateTimeOffset parsedTime;
			// The shift end is parsed on the start date. When it comes before the start, as with a
			// 22:00 start and a 06:00 end, it is moved to the next day as an overnight shift.
			if (DateTimeOffset.TryParse(firstDayString + " " + job.ShiftEnd + " " + timeZonePrefix + timeZone, out parsedTime))
			{
				this.FirstDayEnd = parsedTime.DateTime;
				if (this.FirstDayStart > this.FirstDayEnd)
				{
					this.FirstDayEnd = this.FirstDayEnd.AddDays(1);
				}
			}

			if (job.ShiftStart.IsNotEmpty() && job.ShiftEnd.IsNotEmpty())
			{

				this.ShiftTime = $"{job.ShiftStart} - {job.ShiftEnd}";
			}

			// Resets both values to StartsInTime, so for detail models the accessibility text is
			// the relative form even when the start has passed.
			this.PostedTime = StartsInTime;
			AccessibilityPostedTime = PostedTime;


			this.AdditionalInfo = job.AdditionalInfo;
			this.JobLocation = job.Address?.FullAddress;
			this.Parking = job.Parking;
			this.DressCode = job.DressCode;
			this.FoodAndDrink = job.FoodAndDrink;
			this.Security = job.SecurityDetails;
			this.ReportTo = job.ReportsTo?.Name;

			if (job.Supervisor != null && job.Supervisor.Name.IsNotEmpty())
			{
				// Name and phone are combined on two lines for the combined Supervisor text.
				this.Supervisor = job.Supervisor?.Name + System.Environment.NewLine + job.Supervisor?.Phone;
				this.SupervisorName = job.Supervisor?.Name;
				this.SupervisorPhone = job.Supervisor?.Phone;
			}



			this.Transit = job.Transit;
			this.SetWorkdays(job.DaysOfWeek);
			this.RequiredPpe = job.RequiredPpe;
		}

		private void InitPastJobSummary(AssignedJobSummary job)
		{
			this.JobId = job.AssignmentId;
			MatchNumber = GetString("PastAssignment", IsAndroid);
			
			this.JobLocation = job.Address?.FullAddress;

			this.InitCrossBrandLogo(job);

			if (job is AssignedJobDetails details)
			{
				this.InitPastJobDetails(details);
			}
		}

		private void InitPastJobDetails(AssignedJobDetails job)
		{
			// Past cards replace the posted text with a short start-to-end date range.
			PostedTime = $"{job.StartDate.ToLocalizedString("d")} - {job.EndDate.ToLocalizedString("d")}";
			AccessibilityPostedTime = $"{job.StartDate.GetAccessibilityLongFormattedDate()} - {job.EndDate.GetAccessibilityLongFormattedDate()}";

			this.FoodAndDrink = job.FoodAndDrink;
			// A value of 7.125 hours shows as 7.13; a halfway value rounds away from zero.
			this.TotalHoursWorked = Math.Round(job.TotalHours, 2, MidpointRounding.AwayFromZero);

			this.ReportTo = job.ReportsTo?.Name;

			// Past cards show no employment type, and below they show no supervisor phone.
			this.TypeDescription = string.Empty;

			if (job.Supervisor != null && job.Supervisor.Name.IsNotEmpty())
			{
				this.Supervisor = job.Supervisor?.Name;
				this.SupervisorName = job.Supervisor?.Name;
				this.SupervisorPhone = string.Empty;
			}

			this.Transit = job.Transit;
			this.SetWorkdays(job.DaysOfWeek);
			this.RequiredPpe = job.RequiredPpe;
		}

		private void InitCrossBrandLogo(AssignedJobSummary job)
		{
			this.CrossBrandName = job.SisterBrandName;
			this.CrossBrandLogoUrl = job.SisterBrandLogoUrl;
		}

		/// <summary>
		/// Localized day names are joined with ", ", so two days give "A, B". A null or empty array
		/// gives an empty string.
		/// </summary>
		private void SetWorkdays(DayOfWeek[] workdays)
		{
			if (workdays != null && workdays.Any())
			{
				var days = workdays.Select(dw => this.GetLocalizedDayOfWeekName(dw));
				this.Workdays = days.Aggregate((d1, d2) => $"{d1}, {d2}");
			}
			else
			{
				this.Workdays = string.Empty;
			}
		}

		/// <summary>
		/// Aliases the base Id. Assigned and past cards overwrite it with AssignmentId, replacing
		/// the job.Id set in the constructor.
		/// </summary>
		public string JobId
		{
			get => this.Id;
			private set => this.Id = value;
		}

		/// <summary>
		/// Aliases the base Title.
		/// </summary>
		public string JobTitle
		{
			get => this.Title;
			private set => this.Title = value;
		}

		public string MatchNumber { get; private set; }

		public string HourRate { get; private set; }

		public string Requirements { get; private set; }

		public string FirstDay { get; private set; }

		public string ShiftTime { get; private set; }

		public string Workdays { get; private set; }

		public string Transit { get; private set; }

		public string JobNumber { get; private set; }

		public bool Applied
		{
			get => this.applied;
			set => this.SetProperty(ref this.applied, value);
		}

		public string StartsInTime { get; private set; }

		public string AccessibilityStartsInTime { get; private set; }

		public System.Windows.Input.ICommand OpenJobDetailsCommand { get; set; }

		public string AdditionalInfo { get; private set; }

		public string JobLocation { get; private set; }

		public string Parking { get; private set; }

		public string DressCode { get; private set; }

		public string FoodAndDrink { get; private set; }

		public string Security { get; private set; }

		public double TotalHoursWorked { get; private set; }

		public string RequiredPpe { get; private set; }

		public string ReportTo { get; private set; }

		public string Supervisor { get; private set; }

		public string SupervisorName { get; private set; }

		public string SupervisorPhone { get; private set; }

		public string Company { get; private set; }

		public Job Job { get; }

		public DateTime FirstDayStart { get; private set; }

		public DateTime FirstDayEnd { get; private set; }

		public string Openings { get; private set; }

		public bool HasOpenings { get; private set; }
	}
}
