/*
 * Shows a finished competition's review and close-out, built on the shared competition screen
 * base. Start builds the view model from the Locator, wires End Competition to its close attempt,
 * then initializes and loads it. The view model answers with item lists, the review rows first and
 * later a closing summary. ShowItems draws both lists, turning each item type into a row and
 * showing End Competition only during review. Scorecards, the leaderboard and the competition page
 * open as screens by name.
 */
using System.Collections.Generic;
using Android.Widget;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.CoursePlay.ViewManagers;
using CyleRa.Compete.Features.Competitions.ViewModels;
using CyleRa.Compete.Services.Competitions.Interfaces;
using CyleRa.Compete.Services.CoursePlay.Interfaces;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Compete.Services.ReviewApp;
using CyleRa.Social.Media;

namespace CyleRa.Compete.Droid.Screens.Competitions
{
    /// <summary>
    /// The host's review of a finished competition (C12): the results to check, a player's
    /// scorecard, disqualifying a player, then closing it and the winner (006's CloseCompetitionViewModel).
    /// </summary>
    public class CloseCompetitionScreen : CompetitionScreen, ICloseCompetitionViewManager
    {
        private CloseCompetitionViewModel viewModel;

        /// <summary>
        /// The id is fixed at construction; ShowCompetitionDetail reopens the competition by it.
        /// </summary>
        public CloseCompetitionScreen(long competitionId)
        {
            CompetitionId = competitionId;
        }

        protected override int Layout => Resource.Layout.screen_close_competition;

        public long CompetitionId { get; }

        protected override void Start()
        {
            viewModel = new CloseCompetitionViewModel(this, Locator.Get<ICompetitionDetailsService>(), Locator.Get<ICompetitionDivisionsService>(), Locator.Get<ICompetitionEntriesService>(),
                Locator.Get<ICompetitionLeaderboardsService>(), Locator.Get<IBitmapPhotoRepository>(), Locator.Get<IReviewAppService>());
            // Wired before Initialize and Load; after that, ShowItems controls the button's
            // visibility.
            OnClick(Resource.Id.comp_close_end, viewModel.TryToCloseCompetition);
            viewModel.Initialize();
            viewModel.Load();
        }

        /// <summary>
        /// The details response is the review stage, so End Competition shows.
        /// </summary>
        public void CompetitionDetailsResponse(List<BaseCompDetailItem> itemsList) => Ui(() => ShowItems(itemsList, true));

        /// <summary>
        /// The summary is drawn with reviewing false, so End Competition hides.
        /// </summary>
        public void ShowCloseCompetitionSummary(List<BaseCompDetailItem> items) => Ui(() => ShowItems(items, false));

        /// <summary>
        /// The scorecard provider and the player go to the scorecard screen together as one tuple
        /// argument.
        /// </summary>
        public void ShowPlayerScorecard(IRoundScorecardProvider scorecardProvider, PlayerInfo playerInfo) => Ui(() => Open(Round.RoundScorecardPlayerScreen.Name, (scorecardProvider, playerInfo)));

        public void ShowLeaderboard(long id) => Ui(() => Open("live_leaderboard", id));

        /// <summary>
        /// Back to the competition's page: the one under this screen, else a new one.
        /// </summary>
        public void ShowCompetitionDetail() => Ui(() =>
        {
            Back();
            // Checked after Back. If the main content is not a competition details screen, a new
            // one opens for CompetitionId; if it is, it is reused.
            if (MainActivity.Current.SupportFragmentManager.FindFragmentById(Resource.Id.main_content) is not CompetitionDetailsScreen)
            {
                Open("competition_details", CompetitionId);
            }
        });

        /// <summary>
        /// The rows; End Competition shows while the results are still under review.
        /// </summary>
        private void ShowItems(List<BaseCompDetailItem> items, bool reviewing)
        {
            var list = Find<LinearLayout>(Resource.Id.comp_close_items);
            // Rebuilt on each call, so the summary replaces the review rows rather than adding to
            // them.
            list.RemoveAllViews();
            foreach (var item in items)
            {
                // Item types not matched here add no row.
                switch (item)
                {
                    case CompetitionDetailHeaderItem header:
                        Row(list, Resource.Id.comp_detail_header, Line(header.CompetitionName, header.Dates, header.Hours));
                        break;
                    case CompetitionDetailAboutItem about:
                        Row(list, Resource.Id.comp_detail_about, Line(about.TitleText, about.DescriptionText));
                        break;
                    case CompetitionDetailTitleItem title:
                        Row(list, Resource.Id.comp_section, title.TitleText);
                        break;
                    case CompetitionDetailLeaderboardHeaderItem header:
                        Row(list, Resource.Id.comp_board_header, Line(header.PosHeaderValue, header.PlayerHeaderValue, header.ToTHeaderValue));
                        break;
                    case CompetitionDetailLeaderboardItem player:
                        // Tapping a player's row shows their scorecard. Participating players also
                        // get a separate More Actions row under it.
                        Row(list, Resource.Id.comp_close_row, Line(player.Position, player.FullName, player.Total), player.ShowScorecardAction);
                        if (player.Participating)
                        {
                            Row(list, Resource.Id.comp_close_more, GetString(Resource.String.comp_more_actions), player.MoreAction);
                        }

                        break;
                    case CompetitionDetailWinnerItem winner:
                        // The winner row joins the fixed winner label with the player's and the
                        // competition's fields into one line.
                        Row(list, Resource.Id.comp_close_winner, Line(GetString(Resource.String.comp_winner), winner.PlayerFullName, winner.PlayerScore, winner.ScoreLabel, winner.PlayerHCP, winner.CompetitionName, winner.CourseName));
                        break;
                    case CompetitionDetailActionButtonItem action:
                        Row(list, Resource.Id.comp_detail_action, action.ActionText, action.Action);
                        break;
                }
            }

            // reviewing is true only for the details response, so End Competition is hidden once
            // the summary shows.
            Show(Resource.Id.comp_close_end, reviewing);
        }
    }
}
