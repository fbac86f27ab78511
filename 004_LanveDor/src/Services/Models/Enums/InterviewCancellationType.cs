/*
 * Two cancellation choices, written through EnumMember as "cancelAndDeactivate" and "cancelOnly"
 * by serializers that honour that attribute.
 */
namespace LanveDor.Services.Models.Enums
{
    public enum InterviewCancellationType
    {
        [System.Runtime.Serialization.EnumMember(Value = "cancelAndDeactivate")]
        CancelAndDeactivate,

        [System.Runtime.Serialization.EnumMember(Value = "cancelOnly")]
        CancelOnly
    }
}
