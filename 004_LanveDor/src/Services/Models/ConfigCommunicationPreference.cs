/*
 * Communication preference option: numeric code, display text and field name.
 */
namespace LanveDor.Services.Models
{
	public class ConfigCommunicationPreference
	{
		public int Communication { get; set; }
		public string DisplayText { get; set; }
		public string FieldName { get; set; }
	}
}
