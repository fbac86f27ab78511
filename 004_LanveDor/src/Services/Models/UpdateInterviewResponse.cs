/*
 * Interview update result: a success flag and a message.
 */
namespace LanveDor.Services.Models
{
    public class UpdateInterviewResponse
    {
        public string Message { get; set; }
        public bool Success { get; set; }
    }
}
