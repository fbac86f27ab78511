/*
 * Builds a geo: query from the place and starts the maps view for it from the application context.
 */
using System;
using System.Globalization;
using Android.Content;
using LanveDor.Environment;
using LanveDor.Services.Models;

namespace LanveDor.Droid.Services
{
    /// <summary>
    /// Shows the place in the maps app: by its coordinates when known, else by its address.
    /// </summary>
    public class OpenMapTask : IOpenMapTask
    {
        public void OpenMap(string caption, Address location, string jobId = null, string jobNumber = null, string jobTitle = null,
            string jobCompany = null, string source = "Home", string interviewId = null, string sisterBrand = null)
        {
            // Coordinates count as known unless both are zero. For example, Lat 52.1 with Long 0
            // gives "52.1,0(caption)". The invariant culture keeps the decimal point a dot
            // whatever the phone's locale.
            var query = location.Lat != 0 || location.Long != 0
                ? string.Format(CultureInfo.InvariantCulture, "{0},{1}({2})", location.Lat, location.Long, caption)
                : $"{location.Street1}, {location.City}, {location.State} {location.Zip}";
            var intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse($"geo:0,0?q={Uri.EscapeDataString(query)}"));
            // NewTask is needed to start an activity from a context that is not an activity.
            intent.AddFlags(ActivityFlags.NewTask);
            Android.App.Application.Context.StartActivity(intent);
        }
    }
}
