/*
 * Extends round scoring with a competition leaderboard: it requires a competition-specific view
 * manager and opens its leaderboard only when the current round game belongs to a competition.
 */
using CyleRa.Compete.CoursePlay.ViewManagers;
using CyleRa.Compete.Device.Services.Managers;
using CyleRa.Compete.Services.CoursePlay.Interfaces;

namespace CyleRa.Compete.CoursePlay.ViewModels
{
    public class CompetitionRoundScoringViewModel : RoundScoringViewModel
    {
        /// <summary>
        /// Casts the base view manager with "as", giving null for any other type; the constructor
        /// only accepts the competition interface and passes that instance to the base.
        /// </summary>
        protected ICompetitionRoundScoringViewManager CompetitionViewManager
        {
            get
            {
                return ViewManager as ICompetitionRoundScoringViewManager;
            }
        }

        public CompetitionRoundScoringViewModel(ICompetitionRoundScoringViewManager viewManager,
            IRoundGameManager roundGameManager,
            ICompeteRoundScoringService roundScoringService,
            IRoundSettingsService roundSettingsService,
            DeviceHardwareCoordinator hardwareCoordinator) : base(
                                                                 viewManager: viewManager,
                                                                 roundGameManager: roundGameManager,
                                                                 roundScoringService: roundScoringService,
                                                                 roundSettingsService: roundSettingsService,
                                                                 hardwareCoordinator: hardwareCoordinator)
        {
        }

        public void ViewLeaderboard()
        {
            // A null round game or a round game without a competition makes this method do
            // nothing.
            if (RoundGameManager.RoundGame?.Competition != null)
            {
                // The leaderboard is shown through the UI-thread dispatcher, so callers may invoke
                // this from any thread.
                RunOnUiThread(() =>
                {
                    CompetitionViewManager.ShowLeaderboard();
                });
            }
        }
    }
}
