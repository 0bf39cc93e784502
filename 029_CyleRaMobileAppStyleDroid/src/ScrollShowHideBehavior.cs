/*
 * A CoordinatorLayout behavior that slides its child view down out of sight while content scrolls
 * down and slides it back when content scrolls up. OnStartNestedScroll accepts only vertical
 * nested scrolls. OnNestedScroll then checks the consumed vertical distance against the IsShowing
 * flag, starts the matching translationY animator, and cancels the opposite one if it is still
 * running. Both animators are created lazily and kept, so they stay bound to the first view and
 * movement length they were built with.
 */
using Android.Animation;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using AndroidX.CoordinatorLayout.Widget;
using AndroidX.Core.View;
using AndroidX.Interpolator.View.Animation;
using Java.Lang;

namespace CyleRa.Mobile.AppStyle.Droid
{
	/// <summary>
	/// The Java name registered here is what a layout's behavior attribute must name; the (Context,
	/// IAttributeSet) constructor is the one used when the behavior is inflated from XML.
	/// </summary>
	[Register("cylera.mobile.appstyle.droid.ScrollShowHideBehavior")]
	public class ScrollShowHideBehavior : CoordinatorLayout.Behavior
	{
		/// <summary>
		/// Gets the movement amount to move the view up or down. 
		/// </summary>
		public int MovementLength { get; set; }

		/// <summary>
		/// Gets the animation duration. 
		/// Default implementation of this uses the shortAnimation duration in the theme. 
		/// </summary>
		protected virtual int GetAnimationDuration(View view) => view.Context.Resources.GetInteger(global::Android.Resource.Integer.ConfigShortAnimTime);

		protected readonly float displayDensity;

		bool IsShowing = true;
		ObjectAnimator hideAnimator;
		ObjectAnimator showAnimator;

		public ScrollShowHideBehavior(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			displayDensity = context.Resources.DisplayMetrics.Density;

			// Default travel is 250 dp; Dip2px rounds to the nearest pixel, for example density
			// 2.75 gives 687.5 + 0.5, which truncates to 688 px.
			MovementLength = Dip2px(250);
		}

		[global::System.Obsolete]
		public override void OnNestedScroll(CoordinatorLayout coordinatorLayout, Object child, View target, int dxConsumed, int dyConsumed, int dxUnconsumed, int dyUnconsumed, int type)
		{
			base.OnNestedScroll(coordinatorLayout, child, target, dxConsumed, dyConsumed, dxUnconsumed, dyUnconsumed, type);
			if (!(child is View fab)) return;

			if (dyConsumed > 0 && IsShowing)
			{
				var show = GetShowAnimator(fab, MovementLength);
				if (show.IsRunning)
					show.Cancel();

				GetHideAnimator(fab, MovementLength).Start();
				IsShowing = false;
			}
			else if (dyConsumed < 0 && !IsShowing)
			{
				var hide = GetHideAnimator(fab, MovementLength);
				if (hide.IsRunning)
					hide.Cancel();

				GetShowAnimator(fab, MovementLength).Start();
				IsShowing = true;
			}
		}

		public override bool OnStartNestedScroll(CoordinatorLayout coordinatorLayout, Object child, View directTargetChild, View target, int axes, int type)
		{
			// Only an exact vertical axis value is accepted, so a scroll reporting both axes at
			// once does not match.
			return axes == ViewCompat.ScrollAxisVertical;
		}

		protected int Dip2px(float dip) => (int)((dip * displayDensity) + 0.5f);

		protected virtual ObjectAnimator GetShowAnimator(View view, int movementLength)
		{
			if (showAnimator == null)
			{
				showAnimator = ObjectAnimator.OfFloat(view, "translationY", movementLength, 0f);
				showAnimator.SetInterpolator(new FastOutSlowInInterpolator());
				showAnimator.SetDuration(GetAnimationDuration(view));
			}

			return showAnimator;
		}

		protected virtual ObjectAnimator GetHideAnimator(View view, int movementLength)
		{
			if (hideAnimator == null)
			{
				hideAnimator = ObjectAnimator.OfFloat(view, "translationY", 0f, movementLength);
				hideAnimator.SetInterpolator(new FastOutSlowInInterpolator());
				hideAnimator.SetDuration(GetAnimationDuration(view));
			}

			return hideAnimator;
		}
	}
}
