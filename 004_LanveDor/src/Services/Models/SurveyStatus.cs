/*
 * Survey enums that Newtonsoft serializes as the text in each EnumMember, because every enum here
 * carries StringEnumConverter. The SurveyErrorType texts all use a "surveyDetails." prefix.
 */
using System.Runtime.Serialization;

using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace LanveDor.Services.Models
{
	[JsonConverter(typeof(StringEnumConverter))]
	public enum SurveyContactType
	{
		[EnumMember(Value = "Email")]
		Email,
		[EnumMember(Value = "Phone")]
		Phone
	}
	
	[JsonConverter(typeof(StringEnumConverter))]
	public enum SurveyErrorType
	{
		[EnumMember(Value = "surveyDetails.ContactValue")]
		ContactValue,
		[EnumMember(Value = "surveyDetails.Rating")]
		Rating,
		[EnumMember(Value = "surveyDetails.Feedback")]
		Feedback
	}
	
	[JsonConverter(typeof(StringEnumConverter))]
	public enum SurveyRating
	{
		/// <summary>
		/// Star ratings keep the values 1 to 5, matching their text.
		/// </summary>
		[EnumMember(Value = "1")] One = 1,
		[EnumMember(Value = "2")] Two = 2,
		[EnumMember(Value = "3")] Three = 3,
		[EnumMember(Value = "4")] Four = 4,
		[EnumMember(Value = "5")] Five = 5,

        /// <summary>
        /// Yes and No take the next values after Five, so Yes is 6 and No is 7.
        /// </summary>
        [EnumMember(Value = "Yes")] Yes,
        [EnumMember(Value = "No")] No,
        /// <summary>
        /// ThumbsUp and ThumbsDown are the same values as Yes and No, not separate members.
        /// </summary>
        ThumbsUp = Yes,
        ThumbsDown = No,
	}
	
	[JsonConverter(typeof(StringEnumConverter))]
	public enum SurveyStatus
	{
        [EnumMember(Value = "Expired")] Expired,
        [EnumMember(Value = "Response Received")] ResponseReceived,
        [EnumMember(Value = "Survey Sent")] SurveySent,
    }

    [JsonConverter(typeof(StringEnumConverter))]
    public enum SurveyType
    {
        [EnumMember(Value = "Star Rating")]
        Stars,

        [EnumMember(Value = "Yes/No")]
        Thumbs,
    }
}
