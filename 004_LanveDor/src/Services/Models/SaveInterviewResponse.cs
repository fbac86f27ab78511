/*
 * Save-interview result: success flag, message text and the interview id.
 */
namespace LanveDor.Services.Models
{
    public class SaveInterviewResponse
    {
        public bool Success { get; set; }
        public string Message { get; set; }
        public string InterviewID { get; set; }
    }
}
