/*
 * Obsolete alias of AirshipNotificationManager; the true flag makes any use a compile error, and
 * the private constructor blocks subclassing.
 */
using Android.Runtime;

namespace ElnoNix.Push {
	[Register ("com/elnonix/push/AirshipNotificationManager", DoNotGenerateAcw = true)]
	[System.Obsolete ("Use the 'AirshipNotificationManager' type. This type will be removed in a future release.", true)]
	public abstract class AirshipNotificationManagerConsts : AirshipNotificationManager {
		private AirshipNotificationManagerConsts ()
		{
		}
	}
}
