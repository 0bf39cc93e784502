// Stands in for Android.Views.MotionEventActions (Mono.Android): the kinds of touch.
namespace Android.Views
{
    public enum MotionEventActions
    {
        Up = 1,
    }
}
