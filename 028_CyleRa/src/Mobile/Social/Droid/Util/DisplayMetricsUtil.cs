/*
 * Converts dip to whole pixels, truncating: 10 dip at density 2.625 gives 26.
 */
using Android.Content.Res;

namespace CyleRa.Mobile.Social.Droid.Util
{
    public static class DisplayMetricsUtil
    {
        public static int DipToPx(this Resources res, int dip) => (int)(dip * res.DisplayMetrics.Density);
    }
}
