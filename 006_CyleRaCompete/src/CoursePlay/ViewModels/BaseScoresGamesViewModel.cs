/*
 * Base view model for a scores-and-games screen whose view-mode toggle appears only when the round
 * has side games. Subclasses supply the side-game count, the round data and the button states
 * through abstract hooks. ReloadView marks the view busy and runs LoadDataAsync, which calls
 * GetRoundDataAsync, then UpdateFinalResultsStatus, then SetToShowPostScoreButtonAsync. It then
 * asks the view manager to refresh the UI and the view mode, and clears the busy state.
 */
using CyleRa.Compete.Base.ViewModels;
using CyleRa.Compete.CoursePlay.ViewManagers;
using CyleRa.Compete.Services.CoursePlay.Models;
using CyleRa.Compete.Util;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.Challenges;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace CyleRa.Compete.CoursePlay.ViewModels
{
    public abstract class BaseScoresGamesViewModel : BaseViewModel
    {
        /// <summary>
        /// Yields null if the manager passed to the constructor is not an IScoresGamesViewManager.
        /// </summary>
        protected IScoresGamesViewManager ViewManager => BaseViewManager as IScoresGamesViewManager;

        public async Task<string> GetTitleTextAsync()
        {
            // A side-game count of zero or less gives the scorecard title, and any positive count
            // gives the scores-and-games title. Both titles carry the same five-space prefix.
            return await ViewModeToggleHiddenAsync() ? $"     {TextResource.Scorecard}"
                : $"     {TextResource.ScoresAndGames}";
        }

        public ScoresGamesViewMode ViewMode { get; set; }

        public async Task<bool> HasSideGamesAsync()
        {
            var numSideGames = await GetSideGamesCountAsync();
            return numSideGames > 0;
        }

        /// <summary>
        /// True means the mode toggle is hidden. Each call re-queries the subclass count through
        /// HasSideGamesAsync.
        /// </summary>
        public async Task<bool> ViewModeToggleHiddenAsync()
        {
            var scoresGamesHasSideGames = await HasSideGamesAsync();
            return scoresGamesHasSideGames is false;
        }

        protected abstract Task<int> GetSideGamesCountAsync();

        public bool ShowConfirmationBtn { get; set; }
        public bool ShowPostScoreBtn { get; set; }
        public GamesChallenges GamesChallenges { get; set; }
        public IList<ChallengeResult> ChallengeResults { get; set; }

        public BaseScoresGamesViewModel(IScoresGamesViewManager viewManager) : base(viewManager)
        {
        }

        public override void ViewActivated()
        {
            base.ViewActivated();

            ReloadView(false);
        }

        /// <summary>
        /// Returns early when the toggle is hidden, and notifies the view manager only on a real
        /// change, so setting the current mode again causes no redraw.
        /// </summary>
        public async void SetViewModeAsync(ScoresGamesViewMode viewMode)
        {
            if(await ViewModeToggleHiddenAsync())
            {
                // should never be able to navigate to this 
                return;
            }
            
            if (ViewMode != viewMode)
            {
                ViewMode = viewMode;
                RunOnUiThread(ViewManager.OnViewModeChanged);
            }
        }

        /// <summary>
        /// Busy is set first and cleared at the end of whichever branch runs. ViewActivated takes
        /// the default false branch on every activation.
        /// </summary>
        public void ReloadView(bool updateFromCache = false)
        {
            RunOnUiThread(() => { ViewManager.IsBusy(true); });

            if (updateFromCache)
            {
                UpdateFromCacheAsync();
            }
            else
            {
                // Data must be loaded before UpdateUiAsync reads it, and the mode notification
                // comes after the UI update.
                ExecuteLoadingTask(async () =>
                {
                    await LoadDataAsync();
                    await ViewManager.UpdateUiAsync();
                    RunOnUiThread(ViewManager.OnViewModeChanged);
                    RunOnUiThread(() => { ViewManager.IsBusy(false); });
                }, true);
            }
        }

        protected virtual async Task UpdateFromCacheAsync()
        {
            await LoadDataAsync(true);
            RunOnUiThread(() => { ViewManager.UpdateUiAsync(); });
            RunOnUiThread(ViewManager.OnViewModeChanged);
            RunOnUiThread(() => { ViewManager.IsBusy(false); });
        }

        protected abstract Task GetRoundDataAsync(bool updateFromCache = false);

        /// <summary>
        /// Round data is fetched first because the two status hooks that follow depend on it.
        /// </summary>
        protected virtual async Task LoadDataAsync(bool updateFromCache = false)
        {
            await GetRoundDataAsync(updateFromCache);

            UpdateFinalResultsStatus();
            await SetToShowPostScoreButtonAsync();
        }

        protected abstract void UpdateFinalResultsStatus();

        protected abstract Task SetToShowPostScoreButtonAsync();
    }
}
