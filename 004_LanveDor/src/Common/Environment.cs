using LanveDor.Environment;

namespace LanveDor.Common
{
    /// <summary>
    /// Environment utility class.
    /// </summary>
    public sealed class Environment
    {
        /// <summary>
        /// Every member is static; an instance carries no state.
        /// </summary>
        public Environment()
        {
        }

        /// <summary>
        /// Gets a value indicating whether the app is running in android.
        /// </summary>
        /// <value><c>true</c> if the app is running in android; otherwise, <c>false</c>.</value>
        public static bool IsAndroid => VisualDesign.IsAndroid;

        /// <summary>
        /// Gets a value indicating whether the app is running in ios.
        /// </summary>
        /// <value><c>true</c> if the app is running in ios; otherwise, <c>false</c>.</value>
        public static bool IsiOS => VisualDesign.IsiOS;

        /// <summary>
        /// Static and settable, so one value is shared app-wide. It starts as "Prod" until
        /// something assigns it.
        /// </summary>
        public static string CurrentAPIEnvironment { get; set; } = "Prod";

        /// <summary>
        /// Gets the instance of <see cref="IPlatform" />.
        /// </summary>
        /// <value>The instance of <see cref="IPlatform" />.</value>
        public static IPlatform Platform => App.CurrentApp?.Resolve<IPlatform>();

        /// <summary>
        /// Gets a value indicating whether the app is running in a debug or staging environments or not.
        /// </summary>
        /// <value><c>true</c> if if the app is running in a debug or staging environments; otherwise, <c>false</c>.</value>
        public static bool IsDebugOrStagingEnvironment
        {
            // Always false, regardless of the build or CurrentAPIEnvironment.
            get
            {
                return false;
            }
        }
    }
}
