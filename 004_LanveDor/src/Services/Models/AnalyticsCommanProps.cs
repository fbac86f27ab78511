/*
 * Shared property set attached to analytics events: user, platform, category, label and source
 * brand.
 */
namespace LanveDor.Services.Models
{
	public class AnalyticsCommanProps
	{
		public string user_id { get; set; }
		public string platform { get; set; }
		public string category { get; set; }
		public string label { get; set; }
		public string source_brand { get; set; }
	}
}
