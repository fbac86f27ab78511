/*
 * Wraps System.Threading.Timer with a due time of the interval and no period, so it fires once, on
 * a thread-pool thread rather than the UI thread. The static set holds each started timer so that
 * it is not collected before it fires. Fire takes it out of the set and disposes the inner timer
 * before raising OnTimer.
 */
using System;
using System.Collections.Generic;

namespace LanveDor.Utils
{
    /// <summary>
    /// One-shot timer: raises OnTimer once, the given time after Start.
    /// </summary>
    public class Timer
    {
        // Keeps started timers alive until they fire.
        private static readonly HashSet<Timer> running = new HashSet<Timer>();

        private readonly TimeSpan interval;
        private System.Threading.Timer timer;

        public event EventHandler OnTimer;

        public Timer(TimeSpan interval)
        {
            this.interval = interval;
        }

        public void Start()
        {
            lock (running)
            {
                running.Add(this);
            }

            timer = new System.Threading.Timer(Fire, null, interval, System.Threading.Timeout.InfiniteTimeSpan);
        }

        private void Fire(object state)
        {
            lock (running)
            {
                running.Remove(this);
            }

            timer?.Dispose();
            OnTimer?.Invoke(this, EventArgs.Empty);
        }
    }
}
