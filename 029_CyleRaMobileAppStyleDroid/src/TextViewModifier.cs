/*
 * Applies a color or dimension resource to a TextView, doing nothing when the view is null.
 */
using Android.Graphics;
using Android.Util;
using Android.Widget;
using AndroidX.Core.Content;

namespace CyleRa.Mobile.AppStyle.Droid
{
    public static class TextViewModifier
    {
        public static void UpdateColor(TextView textView, int colorResId)
        {
            if (textView == null) return;
            var color = ContextCompat.GetColor(textView.Context, colorResId);
            textView?.SetTextColor(new Color(color));
        }

        public static void UpdateSize(TextView textView, int sizeResId)
        {
            if (textView == null) return;
            var resources = textView.Resources;
            var tsize = resources.GetDimensionPixelSize(sizeResId);
            var unit = ComplexUnitType.Px;
            // With the Px unit ApplyDimension returns the number unchanged, so the text size is
            // the resource's pixel size; for example, 16sp at density 2 gives 32 px.
            var size = TypedValue.ApplyDimension(unit, tsize, resources.DisplayMetrics);
            textView?.SetTextSize(unit, size);
        }
    }
}
