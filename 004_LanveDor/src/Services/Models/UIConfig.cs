/*
 * Feature flags for the UI; each bool stays false until set, and the empty constructor adds
 * nothing.
 */
using Newtonsoft.Json;

namespace LanveDor.Services.Models
{
    public class UIConfig
    {
        public UIConfig()
        {
        }


        public bool ShowSignInWithApple { get; set; }

        public bool ShowADAMessage { get; set; }

        public bool TrackInSegment { get; set; }

		public bool LoginWithAIO { get; set; }

        public bool ApplyWithAIO { get; set; }

        public bool ShowFavoriteJobs { get; set; }

        public bool ShowJobSearch { get; set; }
    }
}
