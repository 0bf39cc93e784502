// Stands in for View.performHapticFeedback (Mono.Android): the device's tick under a view. The stand-in
// has no vibrator.
namespace Android.Views
{
    public partial class View
    {
        public bool PerformHapticFeedback(FeedbackConstants feedbackConstant) => true;
    }
}
