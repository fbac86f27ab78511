// Stand-in for Xamarin.Essentials.Geolocation and Geocoding: this phone has had no location fix, so no last known location.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public class Location
    {
        public double Latitude { get; set; }

        public double Longitude { get; set; }

        public double? Altitude { get; set; }
    }

    public class Placemark
    {
        public string PostalCode { get; set; }
    }

    public static class Geolocation
    {
        public static Task<Location> GetLastKnownLocationAsync() => Task.FromResult<Location>(null);
    }

    public static class Geocoding
    {
        // No geocoder service on this phone: no address is known for any place.
        public static Task<IEnumerable<Placemark>> GetPlacemarksAsync(double latitude, double longitude) =>
            Task.FromResult(Enumerable.Empty<Placemark>());
    }

    public class FeatureNotSupportedException : NotSupportedException { }

    public class FeatureNotEnabledException : InvalidOperationException { }

    public class PermissionException : UnauthorizedAccessException { }
}
