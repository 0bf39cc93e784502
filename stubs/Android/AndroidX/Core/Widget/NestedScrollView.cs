// Stands in for AndroidX.Core.Widget.NestedScrollView (Xamarin.AndroidX.Core): a scrolling frame (the stand-in shows all of it).
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;

namespace AndroidX.Core.Widget
{
    [Register("androidx/core/widget/NestedScrollView", DoNotGenerateAcw = true)]
    public class NestedScrollView : FrameLayout
    {
        public NestedScrollView(Context context) : base(context)
        {
        }

        public NestedScrollView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }
}
