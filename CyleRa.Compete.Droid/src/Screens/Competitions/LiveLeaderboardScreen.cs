/*
 * Shows the live standings of one competition and the actions around them. The constructor takes
 * either a search code or an id. Start builds the view model once and wires the join and format
 * buttons, and every resume reloads the board, which LeaderboardResponse draws. Each player gets
 * two rows, the standing and a favourite toggle, and the header row's click reverses the order.
 * Joining goes through a sheet the view model fills and refills, and ShowEditProfile opens the
 * account edit.
 */
using System;
using System.Collections.Generic;
using Android.Widget;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.CoursePlay.ViewManagers;
using CyleRa.Compete.Features.Competitions.ViewModels;
using CyleRa.Compete.Services.CoursePlay.Interfaces;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;
using CyleRa.Social.Media;

namespace CyleRa.Compete.Droid.Screens.Competitions
{
    /// <summary>
    /// A competition's live leaderboard (C11): the favourites first, then everyone by score; a star
    /// marks a favourite, a row opens the player's scorecard; with no one on it, the way to join
    /// (006's LiveLeaderboardViewModel). Opened with the competition's id, or its search code.
    /// </summary>
    public class LiveLeaderboardScreen : CompetitionScreen, ILiveLeaderboardViewManager
    {
        private LiveLeaderboardViewModel viewModel;

        public LiveLeaderboardScreen(object competition)
        {
            // A string is taken as the search code and leaves the id at 0. Anything else goes
            // through Convert.ToInt64, so a null gives 0 and a value that cannot be converted
            // throws.
            if (competition is string code)
            {
                CompetitionSearchCode = code;
            }
            else
            {
                CompetitionId = Convert.ToInt64(competition);
            }
        }

        protected override int Layout => Resource.Layout.screen_live_leaderboard;

        public long CompetitionId { get; set; }

        public string CompetitionSearchCode { get; set; }

        protected override void Start()
        {
            // ??= keeps the view model if Start runs again for the same screen. Only Load, in
            // OnResume, fetches the board.
            viewModel ??= new LiveLeaderboardViewModel(this, Locator.Get<ICompetitionsService>(), Locator.Get<ICompetitionLeaderboardsService>(), Locator.Get<IBitmapPhotoRepository>());
            OnClick(Resource.Id.comp_board_join, viewModel.ShowJoinCompetition);
            OnClick(Resource.Id.comp_board_format, viewModel.ShowCompetitionFormatInfo);
            viewModel.Initialize();
        }

        /// <summary>
        /// Loads whenever the screen comes back (from a scorecard, or the profile edit the join may ask for).
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();
            // The whole board is fetched again on each resume, so returning from a scorecard shows
            // the latest scores.
            viewModel.Load();
        }

        public void LeaderboardResponse(CompetitionDetail competition, List<BaseLeaderboardItem> items) => Ui(() =>
        {
            // The ?. lets a null competition through as a null title.
            SetText(Resource.Id.comp_board_title, competition?.Title);
            var list = Find<LinearLayout>(Resource.Id.comp_board);
            list.RemoveAllViews();
            foreach (var item in items)
            {
                switch (item)
                {
                    case LeaderboardTitleItem title:
                        Row(list, Resource.Id.comp_section, title.Title);
                        break;
                    case LeaderboardHeaderItem header:
                        // Tapping the header asks for the opposite of the current order: with
                        // OrderAsc true, it calls OderingListAction(false).
                        Row(list, Resource.Id.comp_board_header, Line(header.PosHeaderValue, header.PlayerHeaderValue, header.ToParHeaderValue, header.ThruHeaderValue), () => header.OderingListAction(!header.OrderAsc));
                        break;
                    case LeaderboardItem player:
                        Row(list, Resource.Id.comp_board_row, Line(player.PositionLabel, player.ShortName, player.Score, player.Thru, player.Hcp), player.Click);
                        // A second row per player flips the favourite. Its text reads unfavourite
                        // for a player who is already a favourite.
                        Row(list, Resource.Id.comp_board_favourite, GetString(player.Favorite ? Resource.String.comp_unfavourite : Resource.String.comp_favourite), player.FavoriteAction);
                        break;
                }
            }
        });

        /// <summary>
        /// The view model loads the whole board at once (its LoadMore loads nothing): no page comes.
        /// </summary>
        public void LeaderboardLoadMoreResponse(List<BaseLeaderboardItem> items)
        {
        }

        /// <summary>
        /// The empty label and the join button are shown or hidden separately, each by its own
        /// flag.
        /// </summary>
        public void ShowEmptyLeaderboardMessage(bool ShowLabel, bool ShowButton) => Ui(() =>
        {
            Show(Resource.Id.comp_board_empty, ShowLabel);
            Show(Resource.Id.comp_board_join, ShowButton);
        });

        /// <summary>
        /// Opens the player's scorecard screen with the provider and the player passed together as
        /// one tuple.
        /// </summary>
        public void ShowPlayerScorecard(IRoundScorecardProvider scorecardProvider, PlayerInfo playerInfo) => Ui(() => Open(Round.RoundScorecardPlayerScreen.Name, (scorecardProvider, playerInfo)));

        public void ShowCompetitionFormatInfo(string title, string message) => Ui(() => Inform(title, message));

        public void ShowJoinCompetition(List<BaseJoinCompItem> joinCompItems) => Ui(() => ShowJoinSheet(joinCompItems));

        /// <summary>
        /// An update goes the same way as the first showing, with the new items.
        /// </summary>
        public void UpdateJoinCompetitionModel(List<BaseJoinCompItem> joinCompItems) => ShowJoinCompetition(joinCompItems);

        public void ShowEditProfile() => Ui(() => Open(MainActivity.AccountEditScreen, null));

        /// <summary>
        /// Dismissing only hides the join panel.
        /// </summary>
        public void DismissBottomSheet() => Ui(() => Show(Resource.Id.comp_join_panel, false));
    }
}
