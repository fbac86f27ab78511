using System;

namespace LanveDor.Services
{
    /// <summary>
    /// Service used to send generic log messages
    /// </summary>
    public interface ILoggingService
    {
        void Initialize();
        void Info(string message);
        void Debug(string message);
        void Error(Exception ex);

        /// <summary>
        /// params allows any number of values after message, including none.
        /// </summary>
        void Trace(string message, params object[] parameters);

        string GetTraceLog(int length);
    }
}
