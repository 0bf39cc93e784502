/*
 * Watch screen that draws the golfer's card from a RoundScorecardViewModel as a column of text
 * rows. OnCreateView builds the view model from the watch round service, the round game manager,
 * the course-play data container and the profile service, then activates it. OnDestroyView
 * deactivates and disposes it. Both refresh callbacks redraw every row from ScorecardItems on the
 * UI thread. Each row forwards its tap to its item, and the view model answers through
 * ShowScoreUpdateView or CloseView.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.OS;
using Android.Views;
using Android.Widget;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.CoursePlay.Services;
using CyleRa.Compete.Services.CoursePlay.Interfaces;
using CyleRa.Compete.Services.CoursePlay.Models;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Compete.WatchApp.Core.Interfaces;
using CyleRa.Compete.WatchApp.CoursePlay.Models;
using CyleRa.Compete.WatchApp.CoursePlay.ViewModels;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.SideGame;
using Fragment = AndroidX.Fragment.App.Fragment;

namespace CyleRa.Compete.Watch.Screens
{
    /// <summary>
    /// The golfer's card of the active round (the watch's RoundScorecardViewModel): the totals, a
    /// row per hole (a tap scores the hole) and the end-round row.
    /// </summary>
    public class RoundScorecardScreen : Fragment, IRoundScorecardViewManager
    {
        private RoundScorecardViewModel viewModel;
        private View view;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = inflater.Inflate(Resource.Layout.screen_watch_round_scorecard, container, false);
            viewModel = new RoundScorecardViewModel(this, Locator.Get<IWatchRoundService>(), Locator.Get<IWatchRoundGameManager>(), Locator.Get<ICoursePlayDataContainer>(), Locator.Get<ICustomerProfileService>());
            viewModel.ViewActivated();
            return view;
        }

        public override void OnDestroyView()
        {
            viewModel.ViewDeactivated();
            // Disposed after deactivation, and a new view model is built on the next OnCreateView.
            viewModel.Dispose();
            base.OnDestroyView();
        }

        /// <summary>
        /// The watch's round manager, which builds the card from the round the phone shares.
        /// </summary>
        public IRoundScorecardProvider ScorecardProvider => Locator.Get<IWatchRoundGameManager>();

        /// <summary>
        /// Both refresh callbacks ignore their force flag and rebuild the whole card.
        /// </summary>
        public void UpdateUi(bool forceUpdate = false) => ShowRows();

        public void OnScorecardUpdated(bool force = false) => ShowRows();

        /// <summary>
        /// Scoring input is a separate screen opened on top of the card.
        /// </summary>
        public void ShowScoreUpdateView() => WatchActivity.Current?.OpenScreen(this, WatchActivity.RoundScoringInput);

        /// <summary>
        /// Returns to quick play through OpenFromFirst.
        /// </summary>
        public void CloseView() => WatchActivity.Current?.OpenFromFirst(this, WatchActivity.QuickPlay, false);

        public void IsBusy(bool isBusy) => WatchActivity.Current?.ShowBusy(isBusy);

        /// <summary>
        /// Always reports the permission as granted.
        /// </summary>
        public Task<bool> HasNotificationPermissionAsync() => Task.FromResult(true);

        /// <summary>
        /// This and the following callbacks do nothing on this screen.
        /// </summary>
        public void AnimateScorecardTransition()
        {
        }

        public void ShowEditGolferDetails(bool isGuest, bool editable, PlayerScorecard scorecard, IList<CasualPlaySideGameDetail> sideGames)
        {
        }

        public void ShowNotificationSettings()
        {
        }

        public void ShowModifyRound()
        {
        }

        private void ShowRows()
        {
            Activity?.RunOnUiThread(() =>
            {
                // The layout root is the row container, so it must be a LinearLayout.
                var rows = (LinearLayout)view;
                rows.RemoveAllViews();
                // A null item list is treated as empty, which clears the card.
                foreach (var item in viewModel.ScorecardItems ?? new List<Compete.Base.Models.ViewItem>())
                {
                    var row = new TextView(view.Context);
                    if (item is ScorecardHeaderItem totals)
                    {
                        row.Id = Resource.Id.watch_card_totals;
                        // For example, with texts "To par", "+3", "40", "39" and "79", the row
                        // reads "To par +3  OUT 40  IN 39  TOT 79".
                        row.Text = $"{totals.ToParLabelText} {totals.ToParValueText}  OUT {totals.OutTotalText}  IN {totals.InTotalText}  TOT {totals.TotalText}";
                    }
                    else if (item is ScorecardScoreItem hole)
                    {
                        row.Id = Resource.Id.watch_card_hole;
                        // For example, hole 5 with par text "Par 4" and score text "5" reads "HOLE
                        // 5  Par 4  5".
                        row.Text = $"HOLE {hole.HoleNumber}  {hole.HoleParText}  {hole.HoleScoreText}";
                    }
                    else if (item is ScorecardFooterItem end)
                    {
                        row.Id = Resource.Id.watch_card_end;
                        row.Text = end.TitleText;
                    }

                    // Each row passes its tap to its own item, so the view model decides what a
                    // tap on the totals, a hole or the end row does. An item of any other type
                    // still gets a row with empty text.
                    row.Click += (s, e) => item.TriggerOnClick();
                    rows.AddView(row);
                }
            });
        }
    }
}
