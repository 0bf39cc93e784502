// Stands in for Android.Views.MotionEventActions (Mono.Android): the kinds of touch.
namespace Android.Views
{
    public enum MotionEventActions
    {
        Down = 0,
        Up = 1,
        Move = 2,
    }
}
