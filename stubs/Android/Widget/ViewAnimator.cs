// Stands in for Android.Widget.ViewAnimator (Mono.Android): shows one of its children at a time.
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    [Register("android/widget/ViewAnimator", DoNotGenerateAcw = true)]
    public class ViewAnimator : FrameLayout
    {
        int displayed;

        public ViewAnimator(Context context) : base(context)
        {
        }

        public ViewAnimator(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public Views.Animations.Animation InAnimation { get; set; }

        public Views.Animations.Animation OutAnimation { get; set; }

        /// <summary>The index of the child shown; the others are gone.</summary>
        public int DisplayedChild
        {
            get => displayed;
            set
            {
                // Out-of-range values wrap by modulo here (5 with 3 children gives 2); Android
                // gives 0 above the range and the last child below it.
                displayed = ChildCount == 0 ? 0 : (value % ChildCount + ChildCount) % ChildCount;
                for (var i = 0; i < ChildCount; i++)
                    GetChildAt(i).Visibility = i == displayed ? ViewStates.Visible : ViewStates.Gone;
            }
        }

        public void ShowNext() => DisplayedChild = displayed + 1;

        protected override void OnFinishInflate()
        {
            base.OnFinishInflate();
            DisplayedChild = 0;
        }
    }
}
