/*
 * Displays the linked golfer's home. The view model pushes action rows through LoadItems and the
 * golfer's details and revision history through ReloadUI. The Start button calls StartRoundClick,
 * and the view model answers with ShowStartRound, which opens round setup. Action rows open their
 * screens directly, chosen by type. All updates are marshalled to the UI thread, and the view
 * model is disposed with the view.
 */
using System.Collections.Generic;
using Android.OS;
using Android.Views;
using Android.Widget;
using CyleRa.Compete.Features.HandicapLinking;
using CyleRa.Compete.Util;
using CyleRa.Services.Graph.Abstractions.V2.Models.GPA.Golfer;
using Fragment = AndroidX.Fragment.App.Fragment;

namespace CyleRa.Compete.Droid.Screens.Settings
{
    /// <summary>
    /// The linked handicap's home (006's LinkedHandicapHomeViewModel), the more menu's My Handicap
    /// Index (where handicaps link) and the linked accounts' link: the golfer, their Handicap Index
    /// and its revisions, the action tiles (Post Score opens the past rounds, Revision History the
    /// revisions, Golfer Lookup the lookup), and Start a Round.
    /// </summary>
    public class LinkedHandicapHomeScreen : Fragment, ILinkedHandicapHomeViewManager
    {
        public const string Name = "feature_myhandicapindex";

        private LinkedHandicapHomeViewModel viewModel;
        private View view;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = inflater.Inflate(Resource.Layout.screen_linked_handicap_home, container, false);
            viewModel = new LinkedHandicapHomeViewModel(this);
            // Label and click handler are set before Initialize, so the button works as soon as
            // the view shows.
            view.FindViewById<TextView>(Resource.Id.acct_home_start).Text = TextResource.StartARound;
            view.FindViewById(Resource.Id.acct_home_start).Click += (s, e) => viewModel.StartRoundClick();
            viewModel.Initialize();
            return view;
        }

        public override void OnDestroyView()
        {
            viewModel?.Dispose();
            base.OnDestroyView();
        }

        public void LoadItems(List<LinkedHandicapHomeItem> items) => Activity?.RunOnUiThread(() =>
        {
            var list = view.FindViewById<LinearLayout>(Resource.Id.acct_home_items);
            // Cleared so a repeat call replaces the rows instead of adding to them.
            list.RemoveAllViews();
            foreach (var item in items)
            {
                var row = new TextView(view.Context) { Id = Resource.Id.acct_home_item, Text = item.ItemText };
                // The view model sets no ClickAction: a row opens by its type.
                row.Click += (s, e) => MainActivity.Current?.OpenScreen(item.HandicapHomeType == LinkedHandicapHomeType.PostScore ? Results.RoundHistoryScreen.Name
                    : item.HandicapHomeType == LinkedHandicapHomeType.RevisionHistory ? HandicapRevisionsScreen.Name : GolferLookupScreen.Name, null);
                list.AddView(row);
            }
        });

        public void ReloadUI(AccessGolfer accessGolfer, GolferDetail golferDetail, string userImageUrl, HandicapHistory history) => Activity?.RunOnUiThread(() =>
        {
            // The name is trimmed, so a missing detail shows an empty line and a first name alone
            // shows without a trailing space.
            view.FindViewById<TextView>(Resource.Id.acct_home_golfer).Text = $"{golferDetail?.FirstName} {golferDetail?.LastName}".Trim();
            // Falls back to the NA text when either the golfer or its id is null.
            view.FindViewById<TextView>(Resource.Id.acct_home_id).Text = $"{TextResource.HandicapIndexIDColon} {accessGolfer?.GolferId ?? TextResource.NA}";
            // The index likewise falls back to NA when there is no detail or no display value.
            view.FindViewById<TextView>(Resource.Id.acct_home_index).Text = $"{TextResource.HandicapIndex} {golferDetail?.HandicapIndexDisplay ?? TextResource.NA}";
            var revisions = view.FindViewById<LinearLayout>(Resource.Id.acct_home_history);
            // Cleared on every ReloadUI so reloads don't duplicate rows.
            revisions.RemoveAllViews();
            // A null history, or a null or empty list, shows one placeholder row and stops.
            if (history?.HandicapRevisions == null || history.HandicapRevisions.Count == 0)
            {
                revisions.AddView(new TextView(view.Context) { Id = Resource.Id.acct_home_revision, Text = TextResource.CardStartRoundTitle });
                return;
            }

            foreach (var revision in history.HandicapRevisions)
            {
                // Same row format as the revisions screen: short date and index to one decimal.
                revisions.AddView(new TextView(view.Context) { Id = Resource.Id.acct_home_revision, Text = $"{revision.RevisionDate:d} {revision.HandicapIndex:0.0}" });
            }
        });

        /// <summary>
        /// Opens round setup with no argument; this is the view model's answer to the Start button.
        /// </summary>
        public void ShowStartRound() => Activity?.RunOnUiThread(() => MainActivity.Current?.OpenScreen(MainActivity.RoundSetupScreen, null));

        public void IsBusy(bool isBusy) => Activity?.RunOnUiThread(() => view.FindViewById(Resource.Id.acct_home_busy).Visibility = isBusy ? ViewStates.Visible : ViewStates.Gone);
    }
}
