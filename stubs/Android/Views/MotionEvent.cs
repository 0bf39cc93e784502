// Stands in for Android.Views.MotionEvent (Mono.Android): a touch's action and screen position.
using Android.Runtime;

namespace Android.Views
{
    [Register("android/view/MotionEvent", DoNotGenerateAcw = true)]
    public class MotionEvent : Java.Lang.Object
    {
        public MotionEventActions Action { get; }

        public float RawX { get; }
    }
}
