// Stands in for AndroidX.SwipeRefreshLayout.Widget.SwipeRefreshLayout
// (Xamarin.AndroidX.SwipeRefreshLayout): pull-to-refresh around a list. The host's pull (or a
// test) calls PerformRefresh, which shows the spinner and raises Refresh.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace AndroidX.SwipeRefreshLayout.Widget
{
    [Register("androidx/swiperefreshlayout/widget/SwipeRefreshLayout", DoNotGenerateAcw = true)]
    public class SwipeRefreshLayout : ViewGroup
    {
        public SwipeRefreshLayout(Context context) : base(context)
        {
        }

        public SwipeRefreshLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public event EventHandler Refresh;

        public bool Refreshing { get; set; }

        public int[] ColorSchemeResources { get; private set; } = new int[0];

        public void SetColorSchemeResources(params int[] colorResIds) => ColorSchemeResources = colorResIds;

        /// <summary>The user's pull: starts refreshing and raises Refresh (nothing when disabled).</summary>
        public bool PerformRefresh()
        {
            if (!Enabled)
                return false;
            Refreshing = true;
            Refresh?.Invoke(this, EventArgs.Empty);
            return true;
        }

        public override string ToString() => base.ToString() + (Refreshing ? " [refreshing]" : "");
    }
}
