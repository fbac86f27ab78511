/*
 * List of interviews returned with a success flag and a message.
 */
using System.Collections.Generic;

namespace LanveDor.Services.Models
{
	public class InterviewsResponse
	{
		public IEnumerable<Interview> Interviews { get; set; }

		public bool Success { get; set; }

		public string Message { get; set; }
	}
}
