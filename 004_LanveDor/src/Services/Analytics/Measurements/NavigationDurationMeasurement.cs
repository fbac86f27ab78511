/*
 * Times a screen-to-screen transition and reports the origin, destination, start, end and duration
 * in milliseconds through the injected Segment analytics. The caller sets both screen names before
 * calling TrackMeasurement.
 */
using LanveDor.Services.Analytics;

namespace LanveDor.Services.Analytics.Measurements
{
	public class NavigationDurationMeasurement : BaseDurationMeasurement, INavigationDurationMeasurement
	{
		readonly ISegmentAnalytics _segmentAnalytics;

		public string OriginatingScreen { get; set; }
		public string DestinationScreen { get; set; }

		public NavigationDurationMeasurement(ISegmentAnalytics segmentAnalytics)
		{
			_segmentAnalytics = segmentAnalytics;
		}

		public override void TrackMeasurement() => _segmentAnalytics.TrackNavigationTransition(
			OriginatingScreen, 
			DestinationScreen,
			StartTime, 
			EndTime,
			Duration.TotalMilliseconds);
	}
}
