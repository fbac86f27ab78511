/*
 * A timed span: Start and Stop set the start and end times, Duration holds the span, and
 * TrackMeasurement reports it.
 */
using System;

namespace LanveDor.Services.Analytics.Measurements
{
    public interface IMeasurement
    {
        void Start();
        void Stop();
        void TrackMeasurement();
        DateTime StartTime { get; }
        DateTime EndTime { get; }
        TimeSpan Duration{ get; }
    }
}
