/*
 * Turns one leaderboard entry into the position text shown for it, using the competition only to
 * decide whether ties get a T prefix.
 */
using CyleRa.Compete.Util;

using GraphCompetition = CyleRa.Services.Graph.Abstractions.V2.Models.Competition;
using GraphLeaderboard = CyleRa.Services.Graph.Abstractions.V2.Models.Competition.LeaderBoard;

namespace CyleRa.Compete.Features.Competitions.Util
{
    public static class LeaderboardEntryUtil
    {
        public static string GetPositionLabel(GraphCompetition.CompetitionDetail competition, GraphLeaderboard.LeaderBoardEntryBase leaderboardEntry)
        {
            // Only individual entries get a label. Any other entry type, or null, returns an empty
            // string.
            if (leaderboardEntry is GraphLeaderboard.IndividualLeaderBoardEntryBase individualLeaderboardEntryScore)
            {
                GraphLeaderboard.LeaderBoardEntryRank rank = individualLeaderboardEntryScore.Rank;

                bool isCompletedCompetition = false;

                if (competition != null)
                {
                    // True only when the competition exists and its status is anything but
                    // Completed. Only then do tied ranks get the T prefix.
                    isCompletedCompetition = competition.CompetitionStatus != GraphCompetition.CompetitionStatus.Completed;
                }

                // Withdrawn is checked first, so an entry marked both withdrawn and disqualified
                // shows WD.
                if (individualLeaderboardEntryScore.Withdrawn)
                {
                    return "WD";
                }

                if (individualLeaderboardEntryScore.Disqualified)
                {
                    return "DQ";
                }

                string positionLabel = rank.Tied && isCompletedCompetition ? $"T{rank.Rank}" : rank.Rank.ToString();

                // ThruHole null or 0 shows the placeholder even for a ranked entry, e.g. a tied
                // rank 3 with thru 5 shows T3 while not Completed, but shows the placeholder with
                // thru 0.
                if (individualLeaderboardEntryScore.ThruHole.GetValueOrDefault() == 0)
                {
                    return TextResource.ValuePlaceholder;
                }

                return positionLabel;
            }

            return string.Empty;
        }
    }
}
