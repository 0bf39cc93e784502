// Stands in for Google.Android.Material.Tabs.TabLayout (Xamarin.Google.Android.Material): a row of
// tabs (declared as TabItem children in the layout); a tapped tab is selected and reported.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Google.Android.Material.Tabs
{
    [Register("com/google/android/material/tabs/TabLayout", DoNotGenerateAcw = true)]
    public class TabLayout : LinearLayout
    {
        readonly List<Tab> tabs = new List<Tab>();

        public TabLayout(Context context) : base(context)
        {
        }

        public TabLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public event EventHandler<TabSelectedEventArgs> TabSelected;

        /// <summary>
        /// Starts at 0 even before any tab exists, where the library reports -1 when no tab is
        /// selected; here tab 0 counts as selected from the start.
        /// </summary>
        public int SelectedTabPosition { get; private set; }

        public Tab GetTabAt(int index) => index >= 0 && index < tabs.Count ? tabs[index] : null;

        /// <summary>A TabItem child becomes a tab (a text view the host can tap).</summary>
        public override void AddView(View child, int index)
        {
            if (child is TabItem item)
            {
                var tab = new Tab(tabs.Count, item);
                tabs.Add(tab);
                item.Click += (sender, e) => Select(tab);
            }
            base.AddView(child, index);
        }

        void Select(Tab tab)
        {
            if (SelectedTabPosition == tab.Position)
                return;
            SelectedTabPosition = tab.Position;
            TabSelected?.Invoke(this, new TabSelectedEventArgs(tab));
        }

        public class Tab : Java.Lang.Object
        {
            readonly TextView view;

            internal Tab(int position, TextView view)
            {
                Position = position;
                this.view = view;
            }

            public int Position { get; }

            public Tab SetText(string text)
            {
                view.Text = text;
                return this;
            }
        }

        public class TabSelectedEventArgs : EventArgs
        {
            public TabSelectedEventArgs(Tab tab)
            {
                Tab = tab;
            }

            public Tab Tab { get; }
        }
    }
}
