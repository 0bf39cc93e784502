// Stands in for View.performHapticFeedback (Mono.Android): the device's tick under a view. The stand-in
// has no vibrator; the view keeps the last feedback it was asked for.
namespace Android.Views
{
    public partial class View
    {
        /// <summary>The last haptic feedback asked for (none: null).</summary>
        public FeedbackConstants? LastHapticFeedback { get; private set; }

        public bool PerformHapticFeedback(FeedbackConstants feedbackConstant)
        {
            LastHapticFeedback = feedbackConstant;
            return true;
        }
    }
}
