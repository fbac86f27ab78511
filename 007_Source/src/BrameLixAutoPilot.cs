/*
 * Gives the shared ElnoNixAutoPilot base its brand by overriding Brand with the Android brand from
 * BrameLixConfig.
 */
using LanveDor.Common;
using LanveDor.Droid.PushNotifications;

namespace LanveDor.Droid.BrameLix
{
    [Preserve]
    [global::Android.Runtime.Register("com.lanvedor.ElnoNixAutoPilot")]
    public class BrameLixAutoPilot : ElnoNixAutoPilot
    {
        /// <summary>
        /// GetBrand runs again on every read, because nothing is cached here.
        /// </summary>
        public override IBrand Brand => LanveDor.Common.BrameLixConfig.GetBrand("Android");
    }
}
