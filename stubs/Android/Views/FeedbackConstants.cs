// Stands in for Android.Views.FeedbackConstants (Mono.Android): the kinds of haptic feedback.
namespace Android.Views
{
    public enum FeedbackConstants
    {
        LongPress = 0,
        VirtualKey = 1,
        KeyboardTap = 3,
    }
}
