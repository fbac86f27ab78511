/*
 * Employee id together with the ids of that employee's favorited jobs.
 */
using System.Collections.Generic;

namespace LanveDor.Services.Models
{
	public class FavoriteJobResponse
	{
		public string employeeId { get; set; }
		public List<string> jobIds { get; set; }
	}
}
