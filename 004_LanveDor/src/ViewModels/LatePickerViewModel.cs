/*
 * Holds a lateness picker option whose ToString supplies the label shown from resource strings. A
 * null Time shows a selection prompt. A Time up to MaxTime shows that many minutes. A larger Time
 * shows "more than MaxTime". GeneratePickerOptions yields Default first, then 5-minute steps, then
 * maxTime + 1.
 */
namespace LanveDor.ViewModels
{
    using System.Collections.Generic;
    using Common;

    public class LatePickerViewModel
    {
        #region Properties

        public int? Time { get; set; }

        public int MaxTime { get; set; }

        #endregion

        #region Methods

        public override string ToString()
        {
            if (!Time.HasValue)
            {
                return ResourceHelper.GetString("SelectAnOption");
            }

            // For example, with MaxTime 30, Time 25 formats XMinutesFormat with 25, while Time 31
            // formats MoreThanXMinutesFormat with 30.
            return (Time <= MaxTime)
                ? string.Format(ResourceHelper.GetString("XMinutesFormat"), Time)
                : string.Format(ResourceHelper.GetString("MoreThanXMinutesFormat"), MaxTime);
        }

        public static IEnumerable<LatePickerViewModel> GeneratePickerOptions(int maxTime)
        {
            // The same static Default instance is yielded on every call.
            yield return Default;

            for (int minutes = 5; minutes <= maxTime; minutes += 5)
            {
                yield return new LatePickerViewModel { Time = minutes, MaxTime = maxTime };
            }

            yield return new LatePickerViewModel { Time = maxTime + 1, MaxTime = maxTime };
        }
        #endregion

        #region Statics Members

        public static LatePickerViewModel Default { get; } = new LatePickerViewModel
        {
            Time = null
        };

        #endregion
    }
}
