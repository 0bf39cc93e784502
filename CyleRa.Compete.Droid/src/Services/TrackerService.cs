using Android.Content;
using Android.Runtime;
using Com.Valnolor.Tracker;
using CyleRa.Compete.Services.Valnolor;

namespace CyleRa.Compete.Droid.Services
{
    /// <summary>
    /// The tracker SDK (035), started with the app under the Android key the core names.
    /// </summary>
    public static class TrackerService
    {
        /// <summary>
        /// The Java class of the SDK's tracker. The bindings offer no call that hands out the SDK's
        /// tracker, so the program takes an object of that class, as the bindings' tests do.
        /// </summary>
        public const string TrackerApiClass = "com/valnolor/tracker/TrackerApi";

        public static void Start(Context context)
        {
            var tracker = Java.Lang.Object.GetObject<ITrackerApi>(JNIEnv.AllocObject(TrackerApiClass), JniHandleOwnership.TransferLocalRef);
            tracker.StartWithAppGuid(context, ValnolorConstants.ValnolorAndroidGuid);
        }
    }
}
