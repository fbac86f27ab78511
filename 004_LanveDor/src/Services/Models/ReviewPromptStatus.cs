/*
 * Tracks review-prompt history: year start, times shown, last shown and last reviewed dates, and
 * whether the toast keeps showing.
 */
using System;
namespace LanveDor.Services.Models
{
    public class ReviewPromptStatus
    {
        public DateTime? YearStartDate { get; set; }
        public int TimesPresented { get; set; }
        public DateTime? LastPresentedDate { get; set; }
        public DateTime? LastReviewedDate { get; set; }

        public bool KeepDisplayingToast { get; set; }
    }
}
