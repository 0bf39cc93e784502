/*
 * Keeps the in-round games leaderboard current by listening to the round scoring service. Score
 * and round updates reload the view at once. If a load is already running, the update sets
 * RefreshScheduled instead, and one reload follows when loading completes. A finalized round
 * fetches the side games for that outing round again and rebuilds the items. Handlers are attached
 * in the constructor and removed again in Dispose.
 */
using CyleRa.Compete.CoursePlay.ViewManagers;
using CyleRa.Compete.Services.CoursePlay.Interfaces;
using CyleRa.Compete.Services.CoursePlay.Providers;
using CyleRa.Compete.Services.ScoringEngine.Interfaces;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfOuting;
using CyleRa.Social.Media;
using Cylera.Mobile.Services.AuthenticationService;
using System;
using System.Linq;

namespace CyleRa.Compete.CoursePlay.ViewModels
{
    public class GamesLeaderboardInRoundViewModel : GamesLeaderboardViewModel
    {

        protected IRoundScoringService RoundScoringService { get; }

        public GamesLeaderboardInRoundViewModel(IGamesLeaderboardViewManager viewManager, IAuthenticationService authenticationService, IBitmapPhotoRepository photoRepository, IRoundScoringService roundScoringService)
                                                    : base(viewManager, authenticationService, photoRepository)
        {
            RoundScoringService = roundScoringService ?? throw new ArgumentNullException(nameof(roundScoringService));
            // Detaching first means building or re-registering never attaches a handler twice;
            // removing a handler that was never attached does nothing in C#.
            UnregisterEvents();
            RegisterEvents();
        }

        public override void Dispose()
        {
            base.Dispose();
            // Runs after base.Dispose so this view model stops reacting to scoring events.
            UnregisterEvents();
        }

        protected void RegisterEvents()
        {
            UnregisterEvents();
            RoundScoringService.ScoreUpdated += OnRoundUpdated;
            RoundScoringService.RoundUpdated += OnRoundUpdated;
            RoundScoringService.RoundFinalized += OnRoundFinalized;
            LoadingComplete += OnLoadingCompleted;
        }

        protected void UnregisterEvents()
        {
            RoundScoringService.ScoreUpdated -= OnRoundUpdated;
            RoundScoringService.RoundUpdated -= OnRoundUpdated;
            RoundScoringService.RoundFinalized -= OnRoundFinalized;
            LoadingComplete -= OnLoadingCompleted;
        }

        /// <summary>
        /// Set when an update arrives during a load, so that update is carried out once the load
        /// ends.
        /// </summary>
        public bool RefreshScheduled { get; set; }
        protected void OnRoundUpdated(object sender, EventArgs e)
        {
            // Several updates during one load merge into the single reload that follows it.
            if (IsLoading)
            {
                RefreshScheduled = true;
                return;
            }
            ReloadView(true);
        }

        public virtual void OnLoadingCompleted(object sender, EventArgs e)
        {
            if (RefreshScheduled == true)
            {
                // Cleared before reloading, so that reload's own completion triggers another only
                // if a new update arrived in the meantime.
                RefreshScheduled = false;
                ReloadView(true);
            }
        }

        protected void OnRoundFinalized(object sender, GolfOutingRoundDetail outingRound)
        {
            ExecuteLoadingTask(async () =>
            {
                IGamesChallengesProvider gamesChallengesProvider = GamesChallengesProviderFactory.Create(outingRound);
                // The outing id comes from the first player round; both ids fall back to 0 when
                // the round or its player rounds are missing.
                GamesChallenges = await gamesChallengesProvider.GetRoundSideGames(outingRound?.PlayerRounds?.FirstOrDefault()?.GolfOutingId ?? 0, outingRound?.GolfOutingRoundId ?? 0);
                BuildSideGameItems();
                // The fetch completes in the loading task, so the view refresh is moved onto the
                // UI thread.
                RunOnUiThread(ViewManager.UpdateUi);
            }, false);
        }
    }
}
