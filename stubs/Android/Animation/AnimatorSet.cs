// Stands in for Android.Animation.AnimatorSet (Mono.Android): animations run together.
using System.Collections.Generic;
using Android.Runtime;

namespace Android.Animation
{
    [Register("android/animation/AnimatorSet", DoNotGenerateAcw = true)]
    public sealed class AnimatorSet : Animator
    {
        readonly List<Animator> children = new List<Animator>();

        public void PlayTogether(params Animator[] items) => children.AddRange(items);

        /// <summary>Sets the duration of the set and of every animation in it.</summary>
        public AnimatorSet SetDuration(long duration)
        {
            Duration = duration;
            return this;
        }

        internal override void Run()
        {
            foreach (var child in children)
                child.Start();
        }
    }
}
