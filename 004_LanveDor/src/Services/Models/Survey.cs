/*
 * Holds one survey's text, type, status, job context and selectable response options. ToString
 * joins type, status and question with spaces, so a Thumbs survey starts with "Thumbs", then its
 * status name and question.
 */
using System.Collections.Generic;

namespace LanveDor.Services.Models
{
    public class Survey
    {
        public string SurveyId { get; set; }
        public string JobTitle { get; set; }
        public string Company { get; set; }
        public string JobId { get; set; }
        public SurveyType SurveyType { get; set; }
        public string SurveyQuestion { get; set; }
        public string SurveyDescription { get; set; }
        public SurveyStatus Status { get; set; }
        public string PositiveFeedbackQuestion { get; set; }
        public string NegativeFeedbackQuestion { get; set; }
        public List<SurveyResponseOption> ResponseOptions { get; set; }

        public override string ToString()
        {
            return $"{SurveyType} {Status} {SurveyQuestion}";
        }
    }
}
