using System;
using Android.OS;
using Android.Views;
using Android.Widget;
using Fragment = AndroidX.Fragment.App.Fragment;

namespace CyleRa.Compete.Droid.Screens.Results
{
    /// <summary>
    /// What the results, sharing and stats screens share: their view models call them from
    /// background threads, so what a screen shows changes on the UI thread while it is on screen;
    /// lists are rows of plain text.
    /// </summary>
    public abstract class ResultsScreen : Fragment
    {
        /// <summary>
        /// The screen's view, once made.
        /// </summary>
        protected View Root { get; private set; }

        protected abstract int LayoutId { get; }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            Root = inflater.Inflate(LayoutId, container, false);
            Bind();
            return Root;
        }

        /// <summary>
        /// Wires the taps and starts the view model.
        /// </summary>
        protected abstract void Bind();

        /// <summary>
        /// Changes what the screen shows, on the UI thread; nothing once the screen left.
        /// </summary>
        protected void OnUi(Action show)
        {
            var activity = Activity;
            if (activity != null && Root != null)
            {
                activity.RunOnUiThread(show);
            }
        }

        protected T Find<T>(int id) where T : View => Root.FindViewById<T>(id);

        protected void Show(int id, bool visible) => Root.FindViewById(id).Visibility = visible ? ViewStates.Visible : ViewStates.Gone;

        protected void SetText(int id, string text) => Root.FindViewById<TextView>(id).Text = text;

        /// <summary>
        /// Adds a row of text to the list; a tap runs the action.
        /// </summary>
        protected TextView AddRow(int list, int id, string text, Action tap = null)
        {
            var row = new TextView(Root.Context) { Id = id, Text = text };
            if (tap != null)
            {
                row.Click += (s, e) => tap();
            }

            Root.FindViewById<LinearLayout>(list).AddView(row);
            return row;
        }
    }
}
