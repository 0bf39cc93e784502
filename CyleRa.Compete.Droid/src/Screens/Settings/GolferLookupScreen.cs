/*
 * Looks up golfers by last name and state and lists the matches. The Search click reads both
 * fields at tap time and starts SearchAsync. SearchAsync picks the first enabled handicap
 * provider, asks the linked-handicap service for golfers and rebuilds the list on the UI thread.
 * The screen has no view model; its only state is the inflated view.
 */
using System.Collections.Generic;
using Android.OS;
using Android.Views;
using Android.Widget;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.Features.HandicapLinking;
using CyleRa.Compete.Services.GraphApi.Services;
using CyleRa.Compete.Util;
using CyleRa.Services.Graph.Abstractions.V2.Models.GPA.Golfer;
using Fragment = AndroidX.Fragment.App.Fragment;

namespace CyleRa.Compete.Droid.Screens.Settings
{
    /// <summary>
    /// The handicap home's Golfer Lookup (no view model): Search asks the handicap provider for the
    /// golfers of that last name (and state) and lists each one's name, Handicap ID and index.
    /// </summary>
    public class GolferLookupScreen : Fragment
    {
        public const string Name = "golfer_lookup";

        private View view;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = inflater.Inflate(Resource.Layout.screen_golfer_lookup, container, false);
            // Only the last-name field gets a hint from TextResource.
            view.FindViewById<EditText>(Resource.Id.acct_lookup_last_name).Hint = TextResource.LastNameFieldHint;
            // The field text is read when the button is tapped, so each search uses what is typed
            // at that moment.
            view.FindViewById(Resource.Id.acct_lookup_search).Click += (s, e) => SearchAsync(view.FindViewById<EditText>(Resource.Id.acct_lookup_last_name).Text, view.FindViewById<EditText>(Resource.Id.acct_lookup_state).Text);
            return view;
        }

        /// <summary>
        /// async void lets the click handler start the search without awaiting it; the caller gets
        /// no task back.
        /// </summary>
        private async void SearchAsync(string lastName, string state)
        {
            var provider = await LinkedHandicapUtil.GetFirstEnabledProviderAsync();
            // Passes the provider's name, which is null when no provider is enabled, together with
            // the last name and state; null fills the other criteria.
            var found = await Locator.Get<ILinkedHandicapService>().GolferSearchAsync(provider?.Name, null, lastName, state, null, 1, 20);
            Activity?.RunOnUiThread(() =>
            {
                var list = view.FindViewById<LinearLayout>(Resource.Id.acct_lookup_golfers);
                // Cleared so that each search replaces the previous results.
                list.RemoveAllViews();
                // A null answer or null Items becomes an empty list, so the loop simply runs zero
                // times.
                foreach (var golfer in found?.Items ?? new List<GolferBase>())
                {
                    // Each row reads first name, last name, id and index, with the index falling
                    // back to the NA text when the golfer has none.
                    list.AddView(new TextView(view.Context) { Id = Resource.Id.acct_lookup_golfer, Text = $"{golfer.FirstName} {golfer.LastName}  {golfer.GolferId}  {golfer.HandicapIndexDisplay ?? TextResource.NA}" });
                }

                // An empty list at this point means no matches or no answer, and one "none" row is
                // shown instead.
                if (list.ChildCount == 0)
                {
                    list.AddView(new TextView(view.Context) { Id = Resource.Id.acct_lookup_golfer, Text = GetString(Resource.String.acct_lookup_none) });
                }
            });
        }
    }
}
