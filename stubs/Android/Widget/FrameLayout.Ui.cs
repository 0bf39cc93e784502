// Stands in for Android.Widget.FrameLayout (Mono.Android), the UI half: children stacked on each other.
using Android.Content;
using Android.Util;

namespace Android.Widget
{
    public partial class FrameLayout
    {
        public FrameLayout(Context context) : base(context)
        {
        }

        public FrameLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public FrameLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }
    }
}
