/*
 * One selectable day in the interview calendar, with its display strings and time slots.
 */
using System;
using System.Collections.Generic;
using LanveDor.Extensions;

namespace LanveDor.Services.Models
{
	public class InterviewDay
	{
		private const string MONTH_DAY_DATE_FORMAT = "MMM d";
		private const string WEEKDAY_FORMAT = "ddd";

		public bool IsUnavailable { get; set; }

		public string DayOfWeek { get; set; }

		public string DateString { get; set; }

		public DateTime Date { get; set; }

		public bool IsToday { get; set; }

		public bool IsSelected { get; set; }

		public bool HasInPersonTimeSlot { get; set; }

		public List<InterviewTimeSlot> TimeSlots { get; set; }	

		public void UpdateCurrentCulture()
		{
			// Date is refreshed first so that the weekday (ddd) and month-day (MMM d) strings are
			// derived from the updated value.
			Date = Date.UpdateCurrentCulture();
			DayOfWeek = Date.ToLocalizedString(WEEKDAY_FORMAT);
			DateString = Date.ToLocalizedString(MONTH_DAY_DATE_FORMAT);
		}
	}
}
