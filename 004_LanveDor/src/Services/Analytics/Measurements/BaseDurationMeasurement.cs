/*
 * Shared timing for measurements. Start resets the stopwatch and records a UTC start time. Stop
 * records the UTC end time and takes Duration from the stopwatch, not from subtracting the
 * timestamps. Subclasses report these values in TrackMeasurement.
 */
using System;
using System.Diagnostics;

namespace LanveDor.Services.Analytics.Measurements
{
	public abstract class BaseDurationMeasurement : IMeasurement
	{
		protected readonly Stopwatch stopwatch = new Stopwatch();

		public DateTime StartTime { get; protected set; }
		public DateTime EndTime { get; protected set; }
		public TimeSpan Duration { get; protected set; }

		public void Start()
		{
			stopwatch.Reset();
			StartTime = DateTime.UtcNow;
			stopwatch.Start();
		}

		public void Stop()
		{
			stopwatch.Stop();
			EndTime = DateTime.UtcNow;
			Duration = stopwatch.Elapsed;
		}

		public abstract void TrackMeasurement();
	}
}
