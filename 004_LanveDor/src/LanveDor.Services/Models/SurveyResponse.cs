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
    }
}
