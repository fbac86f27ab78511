/*
 * Distance units for geocoding: miles or kilometers.
 */
namespace LanveDor.Utils.Geocoding
{
    public enum GeoCodeMeasurement
    {
        Miles,
        Kilometers
    }
}
