// Stands in for Android.Widget.ProgressBar (Mono.Android): keeps its progress.
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    [Register("android/widget/ProgressBar", DoNotGenerateAcw = true)]
    public class ProgressBar : View
    {
        public ProgressBar(Context context) : base(context)
        {
        }

        public ProgressBar(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public int Progress { get; private set; }

        /// <summary>Sets the progress (animated or not: the stand-in shows the end value at once).</summary>
        public void SetProgress(int progress, bool animate) => Progress = progress;

        public override string ToString() => base.ToString() + " " + Progress + "%";
    }
}
