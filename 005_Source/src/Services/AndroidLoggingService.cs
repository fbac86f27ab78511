/*
 * Writes each log call to logcat under one tag and appends it, with a time and level letter, to an
 * in-memory trace. The trace is capped at MaxTraceLength characters by dropping its oldest text,
 * and GetTraceLog returns its tail; both take a lock on the builder so calls from several threads
 * do not interleave.
 */
using System;
using System.Text;
using LanveDor.Services;

namespace LanveDor.Droid.Services
{
    /// <summary>
    /// Writes the app's log to logcat (tag LanveDor) and keeps the latest lines as a trace that can be sent with a report.
    /// </summary>
    public class AndroidLoggingService : ILoggingService
    {
        private const string Tag = "LanveDor";
        /// <summary>
        /// Counted in characters, not lines.
        /// </summary>
        private const int MaxTraceLength = 100000;
        private readonly StringBuilder trace = new StringBuilder();

        public void Initialize()
        {
            // The "O" format writes the round-trip date, time and offset.
            Info($"Logging started {DateTime.Now:O}");
        }

        public void Info(string message)
        {
            Android.Util.Log.Info(Tag, message);
            AddToTrace("I", message);
        }

        public void Debug(string message)
        {
            Android.Util.Log.Debug(Tag, message);
            AddToTrace("D", message);
        }

        public void Error(Exception ex)
        {
            Android.Util.Log.Error(Tag, ex?.ToString());
            AddToTrace("E", ex?.ToString());
        }

        public void Trace(string message, params object[] parameters)
        {
            if (parameters != null && parameters.Length > 0)
            {
                // Arguments are appended with spaces: Trace("Load", 3, "ok") logs "Load 3 ok".
                message = $"{message} {string.Join(" ", parameters)}";
            }

            Android.Util.Log.Verbose(Tag, message);
            AddToTrace("T", message);
        }

        /// <summary>The last <paramref name="length"/> characters of the trace.</summary>
        public string GetTraceLog(int length)
        {
            lock (trace)
            {
                // A length beyond the trace returns all of it: asking 500 of 300 characters starts
                // at 0; length must not be negative.
                var start = Math.Max(0, trace.Length - length);
                return trace.ToString(start, trace.Length - start);
            }
        }

        private void AddToTrace(string level, string message)
        {
            lock (trace)
            {
                // Each entry is one line, for example "14:02:07.315 I Logging started ...".
                trace.Append($"{DateTime.Now:HH:mm:ss.fff} {level} {message}\n");
                if (trace.Length > MaxTraceLength)
                {
                    // Only the excess is removed from the front: at 100050 characters the first 50
                    // go, which can cut the oldest line partway.
                    trace.Remove(0, trace.Length - MaxTraceLength);
                }
            }
        }
    }
}
