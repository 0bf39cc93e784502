// Stands in for Android.Views.Animations.AnimationUtils (Mono.Android): loads anim resources.
using Android.Content;
using Android.Runtime;

namespace Android.Views.Animations
{
    [Register("android/view/animation/AnimationUtils", DoNotGenerateAcw = true)]
    public class AnimationUtils : Java.Lang.Object
    {
        /// <summary>
        /// Ignores context; Android reads the resource through it.
        /// </summary>
        public static Animation LoadAnimation(Context context, int id)
        {
            Content.Res.ResourceTable.Entry(id);
            return new Animation(id);
        }
    }
}
