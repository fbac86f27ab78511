using LanveDor.Common;

namespace LanveDor.Resources
{
    /// <summary>
    /// Texts that view models name by key; the texts themselves are in LanveDor.Common.Strings.
    /// </summary>
    internal class AppResources
    {
        /// <summary>
        /// Each key is the property's own name through nameof, so renaming a property changes the
        /// key it looks up.
        /// </summary>
        internal static string CheckedCheckBox => ResourceHelper.GetString(nameof(CheckedCheckBox));

        internal static string NotCheckedCheckBox => ResourceHelper.GetString(nameof(NotCheckedCheckBox));

        internal static string CallOffReasonsListMessage => ResourceHelper.GetString(nameof(CallOffReasonsListMessage));
    }
}
