// Stands in for Google.Android.Material.AppBar.AppBarLayout (Xamarin.Google.Android.Material): a
// collapsing app bar; the stand-in lays nothing out and scrolls nothing, so it stays expanded
// (offset 0) and OffsetChanged never comes.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;

namespace Google.Android.Material.AppBar
{
    [Register("com/google/android/material/appbar/AppBarLayout", DoNotGenerateAcw = true)]
    public class AppBarLayout : LinearLayout
    {
        public AppBarLayout(Context context) : base(context)
        {
        }

        public AppBarLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public event EventHandler<OffsetChangedEventArgs> OffsetChanged
        {
            add
            {
            }
            remove
            {
            }
        }

        public int TotalScrollRange => 0;

        public class OffsetChangedEventArgs : EventArgs
        {
            public int VerticalOffset { get; }
        }
    }
}
