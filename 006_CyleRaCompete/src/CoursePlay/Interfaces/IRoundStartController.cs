/*
 * Starts a round from a group invitation, a quick group invitation or a competition, each shaped
 * by an IRoundConfiguration. It then continues to scoring at a chosen starting view.
 */
using CyleRa.Compete.Services.AppSettings.Model;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;
using System;

namespace CyleRa.Compete.CoursePlay.Interfaces
{
    public interface IRoundStartController
    {
        void ContinueToRoundScoring(RoundStartingView startingView);

        void SetupGroupScoringRound(Guid inviteeID, int outingID, int outingRoundID, IRoundConfiguration roundConfig);

        void SetupQuickGroupScoringRound(Guid inviteeID, int outingID, int outingRoundID, IRoundConfiguration roundConfig);

        void SetupCompetitionRound(CompetitionDetail competition, IRoundConfiguration roundConfig);
    }
}
