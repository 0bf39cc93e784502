/*
 * Resolves a color resource against the context and wraps the packed ARGB integer that
 * ContextCompat returns in an Android Color.
 */
using CyleRa.Mobile.AppStyle.Droid;

namespace CyleRa.Mobile.AppStyle.Droid
{
    public static class ColorUtil
    {
        public static Android.Graphics.Color GetColor(Android.Content.Context context, int colorResId)
        {
            var color = AndroidX.Core.Content.ContextCompat.GetColor(context, colorResId);
            return new Android.Graphics.Color(color);
        }
    }
}
