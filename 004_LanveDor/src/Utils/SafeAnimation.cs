using System;
using Xamarin.Forms;

namespace LanveDor.Utils
{
    /// <summary>
    /// An animation that is safe to start anywhere: when the device's animations are off (or the animation can't run)
    /// the callback gets the end value at once and the finished action still runs.
    /// </summary>
    public class SafeAnimation : Animation
    {
        private readonly Action<double> callback;
        private readonly double end;

        public SafeAnimation(Action<double> callback, double start = 0, double end = 1, Easing easing = null, Action finished = null)
            : base(callback, start, end, easing, finished)
        {
            this.callback = callback;
            this.end = end;
        }

        public void SafeCommit(IAnimatable owner, string name, uint rate = 16, uint length = 250, Easing easing = null,
            Action<double, bool> finished = null, Func<bool> repeat = null)
        {
            try
            {
                if (owner != null && length > 0 && (LanveDor.Common.Environment.Platform?.IsAnimationsEnabled ?? false))
                {
                    Commit(owner, name, rate, length, easing, finished, repeat);
                    return;
                }
            }
            catch (Exception e)
            {
                Log.Error(e);
            }

            callback?.Invoke(end);
            finished?.Invoke(end, false);
        }
    }
}
