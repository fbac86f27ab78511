/*
 * Both overloads return a task that completes once the work has finished on the UI thread; the
 * Action overload gets there by wrapping its delegate in a lambda that returns a completed task.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace LanveDor.Utils
{
    /// <summary>
    /// Runs work on the UI thread, directly when already there.
    /// </summary>
    public static class ThreadHelper
    {
        public static Task RunOnMainThread(Func<Task> action)
        {
            // On the UI thread the action runs at once, so an exception it throws synchronously
            // reaches the caller directly, not through the task.
            if (!Device.IsInvokeRequired)
            {
                return action();
            }

            // BeginInvokeOnMainThread returns nothing, so this source carries the outcome or the
            // exception back to the caller.
            var completion = new TaskCompletionSource<bool>();
            Device.BeginInvokeOnMainThread(async () =>
            {
                try
                {
                    await action();
                    completion.SetResult(true);
                }
                catch (Exception e)
                {
                    completion.SetException(e);
                }
            });
            return completion.Task;
        }

        public static Task RunOnMainThread(Action action)
        {
            return RunOnMainThread(() =>
            {
                action();
                return Task.CompletedTask;
            });
        }
    }
}
