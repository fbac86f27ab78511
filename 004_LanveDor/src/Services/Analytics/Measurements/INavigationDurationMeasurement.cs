/*
 * A timed measurement of a move between two screens, holding the originating and destination
 * screens.
 */
namespace LanveDor.Services.Analytics.Measurements
{
    public interface INavigationDurationMeasurement : IMeasurement
    {
        string OriginatingScreen { get; set; }
        string DestinationScreen { get; set; }
    }
}
