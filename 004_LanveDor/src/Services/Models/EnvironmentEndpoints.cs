/*
 * Immutable named set of service base addresses for one environment. ToString returns only the
 * name, so any ToString-based display shows that name.
 */
namespace LanveDor.Services.Models
{
	public class EnvironmentEndpoints
	{
		public EnvironmentEndpoints(string name, string OAEURL, string mobileAPI, string schedulingAPI, string referralAPI)
		{
			this.Name = name;
			this.OAEURL = OAEURL;
			this.MobileAPI = mobileAPI;
			this.SchedulingAPI = schedulingAPI;
			this.ReferralAPI = referralAPI;
		}

		public string Name { get; }

		public string OAEURL { get; }

		public string MobileAPI { get; }

		public string SchedulingAPI { get; }

		public string ReferralAPI { get; }

		public override string ToString()
		{
			return this.Name;
		}
	}
}
