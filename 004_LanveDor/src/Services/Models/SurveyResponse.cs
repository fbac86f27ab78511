/*
 * Holds a user's survey answer and derives analytics strings from it: a sentiment label and
 * comma-joined response ids or titles.
 */
using System.Collections.Generic;
using System.Linq;

namespace LanveDor.Services.Models
{
    public class SurveyResponse
    {
        public string SurveyId { get; set; }
        public SurveyType SurveyType { get; set; }
        public SurveyRating Rating { get; set; }
        public string Feedback { get; set; }
        public int[] Responses { get; set; }
        public bool ContactMe { get; set; }
        public SurveyContactType? ContactType { get; set; }
        public string ContactValue { get; set; }

        public string Sentiment()
        {
            // Thumbs surveys count Yes or ThumbsUp as positive; other types cast Rating to int, so
            // 4 or 5 is Positive and 3 is Negative.
            var positive = SurveyType == SurveyType.Thumbs
                ? Rating == SurveyRating.Yes || Rating == SurveyRating.ThumbsUp
                : (int)Rating >= 4;
            return positive ? "Positive" : "Negative";
        }

        public string ResponseIds()
        {
            return string.Join(",", Responses ?? new int[0]);
        }

        public string ResponseLabels(List<SurveyResponseOption> options)
        {
            // Output follows the order of options, not of Responses: Responses [2,1] over options
            // 1 "A" and 2 "B" gives "A,B". Null lists give an empty string.
            return string.Join(",", (options ?? new List<SurveyResponseOption>()).Where(o => (Responses ?? new int[0]).Contains(o.Id)).Select(o => o.Title));
        }
    }
}
