/*
 * Interview states. CheckedIn is written as "Checked-In" in both its EnumMember and its
 * EnumDescription.
 */
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace LanveDor.Services.Models
{
    public enum InterviewStatus
    {
        [EnumMember(Value = "Upcoming")]
        Upcoming,
        [EnumMember(Value = "Checked-In")]
        [Extensions.EnumDescription("Checked-In")]
        CheckedIn,
    }
}
