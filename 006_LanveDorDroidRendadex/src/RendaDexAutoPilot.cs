/*
 * Supplies the RendaDex brand's Android settings to the shared push-notification autopilot.
 */
using LanveDor.Common;
using LanveDor.Droid.PushNotifications;

namespace LanveDor.Droid.Rendadex
{
    [Preserve]
    [global::Android.Runtime.Register("com.lanvedor.ElnoNixAutoPilot")]
    public class RendaDexAutoPilot : ElnoNixAutoPilot
    {
        public override IBrand Brand => RendaDexConfig.GetBrand("Android");
    }
}
