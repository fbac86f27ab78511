using System;
using System.Threading.Tasks;

namespace LanveDor.Utils
{
    /// <summary>
    /// Runs an action again when it throws, up to a number of attempts.
    /// </summary>
    public static class Retry
    {
        public static async Task Async(Func<Task> action, int maxAttempts, int delayMilliseconds = 100)
        {
            for (var attempt = 1; ; attempt++)
            {
                try
                {
                    await action();
                    return;
                }
                catch (Exception ex) when (attempt < maxAttempts)
                {
                    Log.Error(new RetryException($"Attempt {attempt} of {maxAttempts} failed", ex));
                    await Task.Delay(delayMilliseconds);
                }
            }
        }
    }

    /// <summary>
    /// A failure that is handled by trying again.
    /// </summary>
    public class RetryException : Exception
    {
        public RetryException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
