using System;
using System.Collections.Generic;

namespace LanveDor.Services.Models
{
    /// <summary>
    /// Where a snackbar sits on a given page type; pages not listed use the snackbar's defaults
    /// (bottom on Android, top on iOS, sliding down).
    /// </summary>
    public class SnackbarPageSettings
    {
        /// <summary>
        /// Keyed by the exact runtime type; Build looks up page.GetType(), so a subclass of a
        /// listed page gets no settings.
        /// </summary>
        public static IDictionary<Type, SnackbarPageSettings> All { get; } = new Dictionary<Type, SnackbarPageSettings>();

        public AnimationDirection AnimationDirection { get; set; } = AnimationDirection.Down;

        public double BottomOffset { get; set; }

        public double TranslationY { get; set; }

        /// <summary>
        /// Only read on iOS, where it pads the snackbar below the status bar or safe area.
        /// </summary>
        public bool NeedsStatusBarOffest { get; set; }
    }
}
