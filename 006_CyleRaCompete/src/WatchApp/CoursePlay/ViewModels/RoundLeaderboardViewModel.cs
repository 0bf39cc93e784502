using CyleRa.Compete.Features.Competitions.ViewModels;
using CyleRa.Compete.WatchApp.Core.Interfaces;
using CyleRa.Compete.WatchApp.Core.ViewModels;
using CyleRa.Compete.WatchApp.CoursePlay.ViewManagers;
using CyleRa.Compete.Alerts.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition.LeaderBoard;

namespace CyleRa.Compete.WatchApp.CoursePlay.ViewModels
{
    public class RoundLeaderboardViewModel : BaseWatchViewModel
    {
        /// <summary>
        /// A flag to indicate if the view is currently loading.
        /// </summary>
        private bool isLoading;

        /// <summary>
        /// Competition Id for the leaderboard
        /// </summary>
        protected int CompetitionId => RoundGameManager.WatchRoundGame?.Competition?.CompetitionId ?? 0;

        /// <summary>
        /// The competition detail.
        /// </summary>
        public CompetitionDetail Competition { get; protected set; }

        /// <summary>
        /// The leaderboard items display.
        /// </summary>
        public IList<LeaderboardItem> LeaderboardItems { get; protected set; }

        /// <summary>
        /// View manager.
        /// </summary>    
        protected IRoundLeaderboardViewManager ViewManager => BaseViewManager as IRoundLeaderboardViewManager;

        /// <summary>
        /// RoundGame manager.
        /// </summary>
        protected IWatchRoundGameManager RoundGameManager { get; }

        /// <summary>
        /// Competition service.
        /// </summary>
        protected IWatchCompetitionService CompetitionService { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="RoundLeaderboardViewModel"/> class.
        /// </summary>
        /// <param name="viewManager">View manager.</param>
        /// <param name="roundGameManager">Round game manager.</param>
        /// <param name="competitionService">Competition Service</param>
        public RoundLeaderboardViewModel(
            IRoundLeaderboardViewManager viewManager,
            IWatchRoundGameManager roundGameManager,
            IWatchCompetitionService competitionService) : base(viewManager)
        {                          
            RoundGameManager = roundGameManager ?? throw new ArgumentNullException(nameof(roundGameManager));
            CompetitionService = competitionService ?? throw new ArgumentNullException(nameof(competitionService));            
        }

        /// <summary>
        /// Indicate the view has been activated.
        /// </summary>
        public override void ViewActivated()
        {
            base.ViewActivated();

            ReloadView();
        }

        /// <summary>
        /// Indicate the view has been deactivated.
        /// </summary>
        public override void ViewDeactivated()
        {
            base.ViewDeactivated();            
        }

        public override void HandleError(Exception error)
        {
            // A competition or leaderboard that is missing gets a title-only alert. Every other
            // error goes to the base handling.
            if (error is CompetitionNotFoundException)
            {
                var alert = new Alert.Builder()
                            .SetTitle("Unable to get the competition leaderboard")
                            .Build();

                PresentAlert(alert);
            }
            else
            {
                base.HandleError(error);
            }
        }

        /// <summary>
        /// Reloads the view.
        /// </summary>
        protected void ReloadView()
        {
            if (isLoading)
            {
                return;
            }
            isLoading = true;

            System.Threading.Tasks.Task.Run(async () =>
            {
                IsBusy(true);

                try
                {
                    // Get the leaderboard 
                    await GetCompetition();
                    // The competition must be loaded first, because BuildLeaderboardItems passes
                    // it in when each item is created.
                    await GetLeaderboard();                    

                    RunOnUiThread(ViewManager.OnLeaderboardItemsUpdated);
                }
                catch (Exception exception)
                {
                    HandleError(exception);
                }

                IsBusy(false);
                isLoading = false;
            });
        }

        /// <summary>
        /// Gets the competition detail
        /// </summary>
        /// <returns>The competition.</returns>
        protected async System.Threading.Tasks.Task GetCompetition()
        {            
            // Get the competition detail if it does not exist
            if (Competition == null)
            {
                // A null result throws so that HandleError shows the not-found alert. The
                // competition is cached and is not fetched again on later activations.
                Competition = await CompetitionService.GetCompetition(CompetitionId) ?? throw new CompetitionNotFoundException();
            }
        }

        /// <summary>
        /// Gets the competition leaderboard.
        /// </summary>
        /// <returns>The leaderboard.</returns>
        protected async System.Threading.Tasks.Task GetLeaderboard()
        {
            // The leaderboard is fetched only once for each view model instance, so later reloads
            // show the cached items.
            if (LeaderboardItems == null)
            {
                var leaderboardItems = await CompetitionService.GetLeaderboard(CompetitionId) ?? throw new CompetitionNotFoundException();
                LeaderboardItems = BuildLeaderboardItems(leaderboardItems);
            }
        }

        /// <summary>
        /// Builds the leaderboard item list.
        /// </summary>
        /// <returns>The leaderboard items.</returns>
        /// <param name="leaderboardItems">Leaderboard items.</param>
        protected virtual IList<LeaderboardItem> BuildLeaderboardItems(IList<IndividualLeaderBoardEntryBase> leaderboardItems)
        {
            if (leaderboardItems == null)
            {
                return null;
            }

            // This keeps entries that are not disqualified and also keeps withdrawn entries, then
            // sorts them by position. For example, an entry that is both disqualified and
            // withdrawn is kept.
            var leaderboard = leaderboardItems.Where(x => !x.Disqualified || x.Withdrawn)
                                              .Select(x => LeaderboardItemUtil.GetLeaderboardItem(Competition, x))
                                              .OrderBy(x => x.Position)
                                              .ToList();            

            return leaderboard;
        }        
    }
}
