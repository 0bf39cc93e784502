// Stands in for Android.Views.Animations.Animation (Mono.Android): a view animation loaded from
// an anim resource; the stand-in keeps which one it is and does not play it.
using System;
using Android.Runtime;

namespace Android.Views.Animations
{
    [Register("android/view/animation/Animation", DoNotGenerateAcw = true)]
    public class Animation : Java.Lang.Object
    {
        internal Animation(int resourceId)
        {
            ResourceId = resourceId;
        }

        public int ResourceId { get; }

        public event EventHandler<AnimationEndEventArgs> AnimationEnd;

        /// <summary>Stands in for the arguments of Animation's end event.</summary>
        public class AnimationEndEventArgs : EventArgs
        {
            public AnimationEndEventArgs(Animation animation)
            {
                Animation = animation;
            }

            public Animation Animation { get; }
        }
    }
}
