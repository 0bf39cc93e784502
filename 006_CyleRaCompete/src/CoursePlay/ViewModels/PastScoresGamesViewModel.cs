using CyleRa.Compete.CoursePlay.ViewManagers;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using System.Threading.Tasks;

namespace CyleRa.Compete.CoursePlay.ViewModels
{
    /// <summary>
    /// View Model for the For Games listing screen.
    /// </summary>
    public class PastScoresGamesViewModel : ScoresGamesViewModel
    {
        /// <summary>
        /// The strongly typed view manager.
        /// </summary>
        protected IPastScoresGamesViewManager PastScoresGamesViewManager => ViewManager as IPastScoresGamesViewManager;

        /// <summary>
        /// Initialize a new past scores/games view model.
        /// </summary>
        /// <param name="viewManager">The associated view manager.</param>
        /// <param name="roundsService">The round service used to get all of the player sounds.</param>
        /// <param name="outingID">The outing ID used to get information form the services. </param>
        /// <param name="outingRoundID">The outing ID used to get information form the services. </param>
        /// <param name="playerRoundId">The ID needed to do any action with the round.</param>
        public PastScoresGamesViewModel(IPastScoresGamesViewManager viewManager, IPlayerRoundsService roundsService, int outingID, int outingRoundID, int playerRoundId)
            : base(viewManager, outingID, outingRoundID, playerRoundId)
        {

        }

        /// <summary>
        /// Call the api to inform that you're accepting the user's scorecard (will count for stats).
        /// </summary>
        public void AcceptScorecardAsync()
        {
            // Fire and forget: the task is not awaited or observed, so the method returns at once
            // and a failed call leaves the view open with no error shown.
            var actionTask = Task.Run(async () =>
            {
                await RoundsService.AcceptSharedScorecardPlayerRoundAsync(PlayerRoundID);

                // Closing happens only after the accept call completes, and must go through the UI
                // thread because this runs on a pool thread.
                RunOnUiThread(PastScoresGamesViewManager.CloseScoresGamesView);
            });
        }

        /// <summary>
        /// Informs subclasses to update results should be finalized status.
        /// </summary>
        protected override void UpdateFinalResultsStatus()
        {
            // Past rounds never offer confirmation, overriding the finalized-round check in the
            // base class.
            ShowConfirmationBtn = false;
        }

        /// <summary>
        /// Call the api to inform that you don't want to keep the user's scorecard, request it to be deleted.
        /// </summary>
        public void DeleteScorecardAsync()
        {
            // Same fire-and-forget pattern as accepting: failures are not observed and the view
            // only closes on success.
            var actionTask = Task.Run(async () =>
            {
                await RoundsService.RejectSharedScorecardPlayerRoundAsync(PlayerRoundID);

                // Marshalled to the UI thread since the continuation runs off it.
                RunOnUiThread(PastScoresGamesViewManager.CloseScoresGamesView);
            });
        }
    }
}
