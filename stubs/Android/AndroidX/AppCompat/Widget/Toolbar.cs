// Stands in for AndroidX.AppCompat.Widget.Toolbar (Xamarin.AndroidX.AppCompat): a screen's top bar
// with a title and a navigation (up) button; tapping the button raises NavigationClick.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace AndroidX.AppCompat.Widget
{
    [Register("androidx/appcompat/widget/Toolbar", DoNotGenerateAcw = true)]
    public class Toolbar : ViewGroup
    {
        public Toolbar(Context context) : base(context)
        {
        }

        public Toolbar(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public event EventHandler<NavigationClickEventArgs> NavigationClick;

        public string Title { get; set; }

        /// <summary>A tap on the bar: the stand-in takes it as a tap on its navigation (up) button.</summary>
        public override bool PerformClick()
        {
            if (!Enabled || NavigationClick == null)
                return false;
            NavigationClick(this, new NavigationClickEventArgs());
            return true;
        }

        public override string ToString() => base.ToString() + (Title != null ? " \"" + Title + "\"" : "") + (NavigationClick != null ? " [up]" : "");

        /// <summary>Stands in for the arguments of Toolbar's NavigationClick event.</summary>
        public class NavigationClickEventArgs : EventArgs
        {
        }

        /// <summary>Stands in for Toolbar.LayoutParams: a child's size, gravity and margins.</summary>
        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height)
            {
            }

            public int Gravity { get; set; }
        }
    }
}
