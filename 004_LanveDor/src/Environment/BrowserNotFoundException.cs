using System;

namespace LanveDor.Environment
{
    /// <summary>
    /// Thrown when no browser can open a link.
    /// </summary>
    public class BrowserNotFoundException : Exception
    {
        /// <summary>
        /// The URL is included in the message, so it appears wherever the exception is logged.
        /// </summary>
        public BrowserNotFoundException(string url) : base($"No browser found to open {url}")
        {
        }
    }
}
