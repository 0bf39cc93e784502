using System;
using AndroidX.SwipeRefreshLayout.Widget;

namespace CyleRa.Mobile.AppStyle.Droid
{
    /// <summary>
    /// Utilities for dealing with the swipe refresh layout.
    /// </summary>
    public static class SwipeRefreshUtil
    {
        /// <summary>
        /// Stops refreshing the provided view layout and destroys the drawing cache and animation.
        /// </summary>
        public static void StopRefreshing(SwipeRefreshLayout layout)
        {
            // Stopped before clearing so the spinner does not redraw after its cache is destroyed.
            layout.Refreshing = false;
            try
            {
                layout.DestroyDrawingCache();
            }
            catch (Exception) { }

            layout.ClearAnimation();
        }

        /// <summary>
        /// The standard colors to use for most implementations to maintain CyleRa stlye
        /// </summary>
        public static Action<SwipeRefreshLayout> SetSwipeRefreshColors = (layout) =>
        {
            layout.SetColorSchemeResources(
                Resource.Color.swipe_refresh_indicator_1,
                Resource.Color.swipe_refresh_indicator_2);
        };
    }
}
