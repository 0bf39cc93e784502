/*
 * Loads the round's game setup and pushes it to the round summary view. Initialize resolves the
 * scoring service from the locator, and ReloadAsync then fetches the round game, sets the player
 * count and sends the side games to the view. A missing game or an empty list of side games is
 * sent as null.
 */
using CyleRa.Compete.Base.Models;
using CyleRa.Compete.Base.ViewModels;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.Services.ScoringEngine.Interfaces;
using CyleRa.Compete.Util;
using System;
using System.Threading.Tasks;

namespace CyleRa.Compete.Features.CoursePlay.ViewModels.RoundSetup.NewRoundFlow
{
    public class RoundSummarySetupViewModel
    {
        public IRoundSummarySetupViewManager ViewManager { get; set; }
        public IRoundScoringService ScoringService { get; set; }

        public RoundSummarySetupViewModel(IRoundSummarySetupViewManager viewManager)
        {
            ViewManager = viewManager;
        }

        public virtual void Initialize()
        {
            ScoringService = Locator.Get<IRoundScoringService>();
        }

        /// <summary>
        /// Initialize has to run first so that ScoringService is set when this is called.
        /// </summary>
        public async Task ReloadAsync()
        {
            var sideGamesTask = ScoringService?.GetRoundGame(false);
            var roundGame = await sideGamesTask;
            // A missing game or player list gives a count of 0.
            ViewManager.PlayerCount = roundGame?.OutingPlayers?.Count ?? 0;
            // A null SideGames list fails the count test but still passes null, so both missing
            // and empty lists reach the view as null.
            if(roundGame == null || roundGame.SideGames?.Count == 0)
                ViewManager.UpdateUi(null);
            else
                ViewManager.UpdateUi(roundGame.SideGames);
        }
    }
}
