/*
 * Uses the haversine formula on a spherical Earth, so results differ slightly from distances
 * measured on an ellipsoid.
 */
using System;

namespace LanveDor.Utils.Geocoding
{
    /// <summary>
    /// Great-circle distance between two coordinates (haversine).
    /// </summary>
    public static class GeoCodeCalculator
    {
        private const double EarthRadiusInMiles = 3958.8;
        private const double EarthRadiusInKilometers = 6371.0;

        public static double CalcDistance(double lat1, double lng1, double lat2, double lng2, GeoCodeMeasurement measurement)
        {
            // Any measurement other than Kilometers gives miles.
            var radius = measurement == GeoCodeMeasurement.Kilometers ? EarthRadiusInKilometers : EarthRadiusInMiles;
            var dLat = ToRadian(lat2 - lat1);
            var dLng = ToRadian(lng2 - lng1);
            var a = Math.Sin(dLat / 2) * Math.Sin(dLat / 2) +
                    Math.Cos(ToRadian(lat1)) * Math.Cos(ToRadian(lat2)) * Math.Sin(dLng / 2) * Math.Sin(dLng / 2);
            // For two points one degree of latitude apart on one meridian: dLat ≈ 0.017453, a ≈
            // 0.0000762, and the central angle ≈ 0.017453 rad, which gives ≈ 111.2 km.
            return radius * 2 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a));
        }

        private static double ToRadian(double degrees) => degrees * Math.PI / 180;
    }
}
