using Android.Animation;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using Object = Android.Animation.Animator;

namespace CyleRa.Mobile.AppStyle.Droid
{
    /// <summary>
    /// Controls animations on a view.
    /// Also controls the last position of an element being animated.
    /// </summary>
    public class ViewAnimationManager { 
        /// <summary>
        /// Keep track of the last item animated to prevent animating an item more than once.
        /// </summary>
        public int LastPosition { get; set; } = -1;

        /// <summary>
        /// Gets the animation duration. 
        /// Default implementation of this uses the long animation duration in the theme. 
        /// </summary>
        protected virtual int GetAnimationDuration(View view) => view.Context.Resources.GetInteger(global::Android.Resource.Integer.ConfigLongAnimTime);

        /// <summary>
        /// Take the provided view holder and perform the animation. 
        /// </summary>
        /// <param name="animatorsInSet">an optional param specifying the animationsSet provided. If not set the default implementation is used.</param>
        public void AnimateByPosition(RecyclerView.ViewHolder viewHolder, int position, Object[] animatorsInSet = null)
        {
            AnimateByPosition(viewHolder.ItemView, position, animatorsInSet);
        }

        /// <summary>
        /// Take the provided view holder and perform the animation. 
        /// </summary>
        /// <param name="animatorsInSet">an optional param specifying the animationsSet provided. If not set the default implementation is used.</param>
        public virtual void AnimateByPosition(View view, int position, Object[] animatorsInSet = null)
        {
            // Only positions beyond the last one animate, so scrolling back shows items without
            // animating them again.
            if (position > this.LastPosition)
            {
                this.LastPosition = position;
                GetAnimatorSet(view, animatorsInSet).Start();
            }
        }

        /// <summary>
        /// A simple alpha animation. 
        /// </summary>
        /// <param name="viewHolder"></param>
        /// <param name="startAlpha"></param>
        /// <param name="endAlpha"></param>
        public void AnimateAlpha(RecyclerView.ViewHolder viewHolder, float startAlpha = 0, float endAlpha = 1f)
        {
            AnimateAlpha(viewHolder.ItemView, startAlpha, endAlpha);
        }

        public void AnimateAlpha(View view, float startAlpha = 0, float endAlpha = 1f)
        {
            // The duration of the set overrides the length of this single animator.
            Animate(view, new Object[] { ObjectAnimator.OfFloat(view, "alpha", startAlpha, endAlpha) });
        }

        /// <summary>
        /// Perform an animation set on a given view holder. <see cref="GetViewAnimators"/>
        /// </summary>
        public void Animate(RecyclerView.ViewHolder viewHolder, Object[] animatorsInSet = null) => Animate(viewHolder.ItemView, animatorsInSet);

        /// <summary>
        /// Perform an animation set on a given view. 
        /// </summary>
        public virtual void Animate(View view, Object[] animatorsInSet = null)
        {
            GetAnimatorSet(view, animatorsInSet)?.Start();
        }

        /// <summary>
        /// Build the animation set for the provided view.
        /// This constructs the animation set and sets the matching duration. 
        /// </summary>
        /// <param name="view"></param>
        /// <param name="animatorsInSet">An optional parameter to specify a set of animators to involve instead of the default set.</param>
        /// <returns></returns>
        protected virtual AnimatorSet GetAnimatorSet(View view, Object[] animatorsInSet = null)
        {
            if (view == null)
                return null;

            var set = new AnimatorSet();
            // A caller-supplied array is used as given, and an empty array starts a set that does
            // nothing.
            set.PlayTogether(animatorsInSet ?? GetViewAnimators(view));
            // The set duration is applied to every child, overriding their own durations.
            set.SetDuration(GetAnimationDuration(view));

            return set;
        }

        /// <summary>
        /// Return the list of animators to include in the animation set.
        /// In this case it is set to a default animation of translating on Y and with an alpha change  
        /// </summary>
        protected virtual Object[] GetViewAnimators(View view)
        {
            return new Object[]
            {
                ObjectAnimator.OfFloat(view, "translationY", 400, 0),
                ObjectAnimator.OfFloat(view, "alpha", 0, 1),
            };
        }
    }
}
