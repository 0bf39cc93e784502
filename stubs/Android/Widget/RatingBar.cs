// Stands in for Android.Widget.RatingBar (Mono.Android): keeps its rating.
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    [Register("android/widget/RatingBar", DoNotGenerateAcw = true)]
    public class RatingBar : View
    {
        public RatingBar(Context context) : base(context)
        {
        }

        public RatingBar(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        /// <summary>
        /// Stored unchanged; Android clamps it and rounds to steps.
        /// </summary>
        public float Rating { get; set; }

        public override string ToString() => base.ToString() + " " + Rating + "*";
    }
}
