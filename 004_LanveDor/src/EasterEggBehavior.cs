/*
 * Counts taps on the attached view and, once three arrive within one second of the first, records
 * an analytics event with the current user's id and opens a fixed web search. Attaching adds a tap
 * recognizer whose command calls LaunchEasterEgg, and detaching removes it. The tap state belongs
 * to each instance, but the lock is static, so every instance shares it.
 */
using System;
using Xamarin.Forms;
using LanveDor.Services.Analytics;
using LanveDor.Services.Providers;

namespace LanveDor
{
    public class EasterEggBehavior : Behavior<View>
    {
        static object lockObject = new object();

        static readonly Uri easterEggUri = new Uri("https://www.youtube.com/results?search_query=funny+cat+videos");

        DateTime? firstTapTime;
        int tapCount;

        const int requiredTapsNumber = 3;
        const int toleranceInMs = 1000;

        TapGestureRecognizer easterEggTapGestureRecognizer;

        /// <summary>
        /// Created once and cached, so detaching removes the same recognizer that attaching added.
        /// </summary>
        TapGestureRecognizer EasterEggTapGestureRecognizer =>
            easterEggTapGestureRecognizer ?? (easterEggTapGestureRecognizer =
                new TapGestureRecognizer { Command = new Command(_ => LaunchEasterEgg()) });

        protected override void OnAttachedTo(View bindable)
        {
            base.OnAttachedTo(bindable);
            bindable.GestureRecognizers.Add(EasterEggTapGestureRecognizer);
        }

        protected override void OnDetachingFrom(View bindable)
        {
            base.OnDetachingFrom(bindable);
            bindable.GestureRecognizers.Remove(EasterEggTapGestureRecognizer);
        }

        public void LaunchEasterEgg()
        {
            try
            {
                lock (lockObject)
                {
                    tapCount++;

                    var currentTapTime = DateTime.Now;
                    if (!firstTapTime.HasValue)
                        firstTapTime = currentTapTime;

                    // The window is measured from the first tap, not the previous one: taps at 0,
                    // 400 and 800 ms trigger, but taps at 0, 600 and 1100 ms reset on the third.
                    var diff = (currentTapTime - firstTapTime.Value).TotalMilliseconds;

                    // A late tap resets without counting itself, so the next tap starts a new
                    // sequence.
                    if (diff < toleranceInMs)
                    {
                        if (tapCount == requiredTapsNumber)
                        {
                            var user = DependencyService.Resolve<IUserProvider>().CurrentUser;
                            var userId = Convert.ToString(user?.OaeUserId);
                            var seg = DependencyService.Resolve<ISegmentAnalytics>();

                            seg.TrackVideoAccessed(userId);
                            Device.OpenUri(easterEggUri);
                            
                            // Resetting after the launch means a fourth quick tap starts a new
                            // count instead of triggering again.
                            Reset();
                        }
                    }
                    else Reset();
                }
            }
            catch (Exception e)
            {
                // Errors are logged and not rethrown, and the counters keep whatever values they
                // had when the error occurred.
                Log.Error(e);
            }
        }

        void Reset()
        {
            tapCount = 0;
            firstTapTime = null;
        }
    }
}
