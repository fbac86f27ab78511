/*
 * Exposes the Java AirshipNotificationManager type to C# over JNI through one static factory,
 * From, which passes an Android Context to the Java method and wraps the result as
 * IAirshipNotificationManager, whose invoker carries the instance calls.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix.Push
{
    [Register("com/elnonix/push/AirshipNotificationManager", DoNotGenerateAcw = true)]
    public abstract class AirshipNotificationManager : Java.Lang.Object
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("com/elnonix/push/AirshipNotificationManager", typeof(AirshipNotificationManager));

        /// <summary>
        /// Internal, so code outside this assembly cannot derive from the class.
        /// </summary>
        internal AirshipNotificationManager()
        {
        }

        [Register("from", "(Landroid/content/Context;)Lcom/elnonix/push/AirshipNotificationManager;", "")]
        public static unsafe IAirshipNotificationManager From(Android.Content.Context context)
        {
            const string __id = "from.(Landroid/content/Context;)Lcom/elnonix/push/AirshipNotificationManager;";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // A null context is sent as a zero handle, which the Java side receives as null.
                __args[0] = new JniArgumentValue((context == null) ? IntPtr.Zero : ((Java.Lang.Object)context).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod(__id, __args);
                // TransferLocalRef hands the returned local reference to the wrapper, which then
                // owns and releases it.
                return global::Java.Lang.Object.GetObject<IAirshipNotificationManager>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Keeps the managed context reachable until the Java call returns, so its handle
                // stays valid for the call.
                global::System.GC.KeepAlive(context);
            }
        }
    }
}
