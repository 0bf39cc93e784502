// Stands in for Com.Airbnb.Lottie.LottieAnimationView (Com.Airbnb.Android.Lottie): plays a Lottie
// animation asset; the stand-in has no frames to show, so a play ends at once and tells the listeners.
using System.Collections.Generic;
using Android.Animation;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;

namespace Com.Airbnb.Lottie
{
    [Register("com/airbnb/lottie/LottieAnimationView", DoNotGenerateAcw = true)]
    public class LottieAnimationView : ImageView
    {
        readonly List<Animator.IAnimatorListener> listeners = new List<Animator.IAnimatorListener>();

        public LottieAnimationView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public string AnimationName { get; private set; }

        public int PlayCount { get; private set; }

        public void SetAnimation(string assetName) => AnimationName = assetName;

        public void AddAnimatorListener(Animator.IAnimatorListener listener) => listeners.Add(listener);

        public void PlayAnimation()
        {
            PlayCount++;
            foreach (var listener in listeners.ToArray())
                listener.OnAnimationStart(null);
            foreach (var listener in listeners.ToArray())
                listener.OnAnimationEnd(null);
        }

        public override string ToString() => base.ToString() + (PlayCount > 0 ? " (played " + AnimationName + ")" : "");
    }
}
