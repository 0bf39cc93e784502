// Stands in for Google.Android.Material.AppBar.AppBarLayout (Xamarin.Google.Android.Material): a
// collapsing app bar; the stand-in lays nothing out, so it stays expanded (offset 0).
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

        public event EventHandler<OffsetChangedEventArgs> OffsetChanged;

        public int TotalScrollRange => 0;

        /// <summary>Moves the bar (a scroll): tells the listeners the new offset.</summary>
        public void Offset(int verticalOffset) => OffsetChanged?.Invoke(this, new OffsetChangedEventArgs(verticalOffset));

        public class OffsetChangedEventArgs : EventArgs
        {
            public OffsetChangedEventArgs(int verticalOffset)
            {
                VerticalOffset = verticalOffset;
            }

            public int VerticalOffset { get; }
        }
    }
}
