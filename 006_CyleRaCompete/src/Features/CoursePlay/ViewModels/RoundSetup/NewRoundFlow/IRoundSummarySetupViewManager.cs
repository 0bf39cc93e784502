/*
 * View for the round summary during setup. It redraws from side-game details and holds the player
 * count.
 */
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.SideGame;
using System.Collections.Generic;

namespace CyleRa.Compete.Features.CoursePlay.ViewModels.RoundSetup.NewRoundFlow
{
    public interface IRoundSummarySetupViewManager
    {
        void UpdateUi(IList<CasualPlaySideGameDetail> sideGames);
        public int PlayerCount { get; set; }
    }
}
