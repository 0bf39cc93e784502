// Stands in for Google.Android.Flexbox.FlexboxLayout (Xamarin.Google.Android.FlexboxLayout): children in wrapping rows (the stand-in keeps them in order).
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Google.Android.Flexbox
{
    [Register("com/google/android/flexbox/FlexboxLayout", DoNotGenerateAcw = true)]
    public class FlexboxLayout : ViewGroup
    {
        public FlexboxLayout(Context context) : base(context)
        {
        }

        public FlexboxLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public FlexboxLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        /// <summary>
        /// The stub only stores these three values, while the library's setters also request a new
        /// layout to re-wrap and re-align the children.
        /// </summary>
        public int FlexWrap { get; set; }

        public int AlignItems { get; set; }

        public int AlignContent { get; set; }
    }
}
