// Stands in for AndroidX.CoordinatorLayout.Widget.CoordinatorLayout.Behavior: how a child of a
// coordinator layout reacts to nested scrolling (the stand-in's base reacts to none).
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace AndroidX.CoordinatorLayout.Widget
{
    public partial class CoordinatorLayout
    {
        [Register("androidx/coordinatorlayout/widget/CoordinatorLayout$Behavior", DoNotGenerateAcw = true)]
        public abstract class Behavior : Java.Lang.Object
        {
            protected Behavior()
            {
            }

            protected Behavior(Context context, IAttributeSet attrs)
            {
            }

            public virtual bool OnStartNestedScroll(CoordinatorLayout coordinatorLayout, Java.Lang.Object child, View directTargetChild, View target, int axes, int type) => false;

            public virtual void OnNestedScroll(CoordinatorLayout coordinatorLayout, Java.Lang.Object child, View target, int dxConsumed, int dyConsumed, int dxUnconsumed, int dyUnconsumed, int type)
            {
            }
        }
    }
}
