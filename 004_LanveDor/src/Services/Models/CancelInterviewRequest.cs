/*
 * Interview cancellation request. Each field is serialized under a camel-case key, such as
 * interviewId for Id, and CancelReason may be null.
 */
using System;
using Newtonsoft.Json;

namespace LanveDor.Services.Models
{
	public class CancelInterviewRequest
	{
		[JsonProperty("interviewId")]
		public Guid Id { get; set; }

		[JsonProperty("canceledByEB")]
		public bool CanceledByEB { get; set; }

		[JsonProperty("cancelReason")]
		public int? CancelReason { get; set; }

		[JsonProperty("appId")]
		public int AppId { get; set; }
	}
}
