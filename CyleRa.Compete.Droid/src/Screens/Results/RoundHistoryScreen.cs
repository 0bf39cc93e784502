/*
 * Shows the signed-in golfer's most recent player rounds, fetched straight from the player rounds
 * service each time the screen resumes. LoadAsync checks sign-in, fetches one page, and wraps each
 * summary in a clickable RoundHistoryItem. It then hands the list to OnRoundHistoryUpdated, or to
 * OnRoundHistoryEmpty when there are none. The field shown remembers the rows on screen so the
 * next update can remove them all. Tapping a row fetches that round's detail to learn its outing
 * ids before opening the past scores and games screen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cylera.Mobile.Services.AuthenticationService;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.CoursePlay.Models;
using CyleRa.Compete.CoursePlay.ViewManagers;
using CyleRa.Compete.Errors;
using CyleRa.Compete.Library;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound;

namespace CyleRa.Compete.Droid.Screens.Results
{
    /// <summary>
    /// The golfer's past rounds (no view model takes IRoundHistoryViewManager: the screen reads them
    /// through the core's player rounds service), newest first; a row opens that round's past scores
    /// and games. Opened from the Stats tab's scores header.
    /// </summary>
    public class RoundHistoryScreen : ResultsScreen, IRoundHistoryViewManager
    {
        /// <summary>
        /// Key under which the main activity opens this screen.
        /// </summary>
        public const string Name = "round_history";
        /// <summary>
        /// Page size of the single request; rounds beyond this count are never fetched.
        /// </summary>
        private const int RoundsShown = 50;
        /// <summary>
        /// The items currently drawn, in list order. Its count tells the next update how many old
        /// rows to remove.
        /// </summary>
        private IList<RoundHistoryItem> shown = new List<RoundHistoryItem>();

        protected override int LayoutId => Resource.Layout.screen_round_history;

        protected override void Bind()
        {
            // Reset on each bind so a rebuilt view does not try to remove rows from an earlier
            // one.
            shown = new List<RoundHistoryItem>();
            // The sign-in button only shows when nobody is signed in; it opens the login view.
            Root.FindViewById(Resource.Id.res_hist_signin).Click += (s, e) => MainActivity.Current?.ShowLoginView();
        }

        /// <summary>
        /// Lists the rounds each time the screen shows, so a round deleted from its scores and
        /// games is gone when the golfer comes back.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();
            LoadAsync();
        }

        /// <summary>
        /// A signed-out golfer gets the sign-in view and no fetch. Any exception from the fetch
        /// goes to ErrorUtil, and the spinner is turned off either way because the catch takes
        /// every exception.
        /// </summary>
        private async void LoadAsync()
        {
            if (!Locator.Get<IAuthenticationService>().IsUserLoggedIn)
            {
                OnNotAuthenticated();
                return;
            }

            IsBusy(true);
            try
            {
                // Asks for the first page of RoundsShown rounds.
                var rounds = await Locator.Get<IPlayerRoundsService>().GetPlayerRoundsAsync(1, RoundsShown, true);
                // A null response or null Items becomes an empty list, which leads to the empty
                // view rather than an error.
                var items = (rounds?.Items ?? new List<PlayerRoundSummary>())
                    .Select(round => new RoundHistoryItem { Data = round, Clickable = true, Click = () => OpenRoundAsync(round.PlayerRoundId) })
                    .ToList();
                if (items.Count == 0)
                {
                    OnRoundHistoryEmpty();
                }
                else
                {
                    // Replaces every old row with every new one: with 3 rows shown and 2 rounds
                    // fetched, the change removes indices 0 to 2 and inserts 0 to 1.
                    OnRoundHistoryUpdated(items, new CollectionChange(Enumerable.Range(0, shown.Count).ToList(), Enumerable.Range(0, items.Count).ToList()));
                }
            }
            catch (Exception ex)
            {
                ErrorUtil.HandleError(ex);
            }

            IsBusy(false);
        }

        /// <summary>
        /// The summary names the player round only: its outing and outing round come with its detail.
        /// </summary>
        private async void OpenRoundAsync(int playerRoundId)
        {
            try
            {
                // The summary has no outing ids, so the detail is fetched on each tap.
                var round = await Locator.Get<IPlayerRoundsService>().GetPlayerRoundDetailAsync(playerRoundId);
                // Opening the screen is posted to the UI thread after the fetch completes.
                OnUi(() => ShowRoundScorecard(round.GolfOutingInfo.GolfOutingId, round.GolfOutingInfo.GolfOutingRoundId, playerRoundId));
            }
            catch (Exception ex)
            {
                ErrorUtil.HandleError(ex);
            }
        }

        public void OnNotAuthenticated() => OnUi(() =>
        {
            Show(Resource.Id.res_hist_signin, true);
            Show(Resource.Id.res_hist_empty, false);
            // Removes any old rows so a signed-out golfer sees only the sign-in prompt.
            Find<Android.Widget.LinearLayout>(Resource.Id.res_hist_list).RemoveAllViews();
        });

        public void OnRoundHistoryEmpty() => OnUi(() =>
        {
            // Nothing is on screen after this, so the next update removes no rows.
            shown = new List<RoundHistoryItem>();
            Show(Resource.Id.res_hist_signin, false);
            Show(Resource.Id.res_hist_empty, true);
            Find<Android.Widget.LinearLayout>(Resource.Id.res_hist_list).RemoveAllViews();
        });

        public void OnRoundHistoryUpdated(IList<RoundHistoryItem> items, CollectionChange collectionChange) => OnUi(() =>
        {
            Show(Resource.Id.res_hist_signin, false);
            Show(Resource.Id.res_hist_empty, false);
            var list = Find<Android.Widget.LinearLayout>(Resource.Id.res_hist_list);
            // Removing from the highest index down keeps the lower indices pointing at the same
            // children while earlier rows are still present.
            foreach (var index in collectionChange.RemovedIndices.OrderByDescending(i => i))
            {
                list.RemoveView(list.GetChildAt(index));
            }

            // Inserting from the lowest index up means each insertion position already exists when
            // AddView is called.
            foreach (var index in collectionChange.InsertedIndices.OrderBy(i => i))
            {
                var item = items[index];
                // Rounds already posted to the handicap provider get the posted label appended.
                var posted = item.ScoredInProvider ? "  " + GetString(Resource.String.res_hist_posted) : string.Empty;
                var row = new Android.Widget.TextView(Root.Context) { Id = Resource.Id.res_hist_row, Text = $"{item.DateMonthText} {item.DateDayText}  {item.CourseNameText}  {item.HoleCountText}  {item.ScoreText}{posted}" };
                // The tap runs the item's click, which for rows built in LoadAsync opens that
                // round.
                row.Click += (s, e) => item.TriggerOnClick();
                list.AddView(row, index);
            }

            // Remembered so the next update knows how many rows to remove.
            shown = items;
        });

        /// <summary>
        /// The past scores and games screen receives an int array in this order: outing, outing
        /// round, player round.
        /// </summary>
        public void ShowRoundScorecard(int outingID, int outingRoundID, int playerRoundID) =>
            MainActivity.Current?.OpenScreen(PastScoresGamesScreen.Name, new[] { outingID, outingRoundID, playerRoundID });

        public void OnPlayerRoundRemoved(int position) => OnUi(() =>
        {
            var list = Find<Android.Widget.LinearLayout>(Resource.Id.res_hist_list);
            // Removes only the view; shown still lists the item.
            list.RemoveView(list.GetChildAt(position));
        });

        /// <summary>
        /// LoadAsync is passed along so the post-score screen can reload this list afterwards.
        /// </summary>
        public void ShowPostScoreBottomSheet(PlayerRoundDetail playerRound) =>
            MainActivity.Current?.OpenScreen(LinkHandicapPostScoreScreen.Name, new LinkHandicapPostScoreScreen.Request(playerRound, LoadAsync));

        public void IsBusy(bool isBusy) => OnUi(() => Show(Resource.Id.res_hist_busy, isBusy));
    }
}
