using System;
using Android.Widget;

namespace CyleRa.Compete.Droid.Screens.Results
{
    /// <summary>
    /// What the results, sharing and stats screens share with the round's screens (their view, UI-thread
    /// updates, plain text rows); each binds its taps and starts its view model when its view is made.
    /// </summary>
    public abstract class ResultsScreen : Round.RoundScreen
    {
        protected override void OnViewMade() => Bind();

        /// <summary>
        /// Wires the taps and starts the view model.
        /// </summary>
        protected abstract void Bind();

        /// <summary>
        /// The screens that have a view model dispose it where they leave the screen.
        /// </summary>
        protected override void OnViewGone()
        {
        }

        /// <summary>
        /// Adds a row of text to the list; a tap runs the action.
        /// </summary>
        protected TextView AddRow(int list, int id, string text, Action tap = null) => Row(Find<LinearLayout>(list), id, text, tap);
    }
}
