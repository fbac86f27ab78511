namespace LanveDor.Services.Models
{
    /// <summary>
    /// Lowercase property names are written to JSON exactly as spelled.
    /// </summary>
    public class OpenSourceCredit
    {
        public string name { get; set; }
        public string url { get; set; }
        public string copyright { get; set; }
        public string license { get; set; }
    }
}
