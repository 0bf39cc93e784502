using System;
using CyleRa.Compete.CoursePlay.Interfaces;
using CyleRa.Compete.CoursePlay.Util;
using CyleRa.Compete.Services.AppSettings.Model;
using CyleRa.Compete.Util;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;

namespace CyleRa.Compete.Droid.Services
{
    /// <summary>
    /// Opens the course-play screens a round start leads to, over the launcher's Play tab.
    /// </summary>
    public class RoundStartController : IRoundStartController
    {
        public void ContinueToRoundScoring(RoundStartingView startingView) => Open(MainActivity.RoundScoringScreen, startingView);

        public void SetupGroupScoringRound(Guid inviteeID, int outingID, int outingRoundID, IRoundConfiguration roundConfig) => Open(MainActivity.RoundSetupScreen, roundConfig);

        /// <summary>
        /// The joined round is already the phone's round (resumed and its scorecard accepted): its hole screen.
        /// </summary>
        public void SetupQuickGroupScoringRound(Guid inviteeID, int outingID, int outingRoundID, IRoundConfiguration roundConfig) =>
            RoundStartUtil.GetCoursePlayStartingViewAsync().ContinueWith(view => ThreadingUtil.RunOnUiThread(() => ContinueToRoundScoring(view.Result)));

        public void SetupCompetitionRound(CompetitionDetail competition, IRoundConfiguration roundConfig) => Open(MainActivity.RoundSetupScreen, (competition, roundConfig));

        private static void Open(string screen, object argument)
        {
            var launcher = MainActivity.Current;
            if (launcher != null)
            {
                launcher.NavigateToPlayTab();
                launcher.OpenScreen(screen, argument);
            }
        }
    }
}
