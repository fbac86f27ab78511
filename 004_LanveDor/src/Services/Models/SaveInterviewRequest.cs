/*
 * Interview save payload; IsSelfScheduled and IsMobile are fixed at true for every request.
 */
namespace LanveDor.Services.Models
{
    public class SaveInterviewRequest
    {
        public InterviewDetails InterviewDetails { get; set; }
        public string EmployeeId { get; set; }
        public bool IsSelfScheduled => true;
        public bool IsMobile => true;
    }
}
