/*
 * Builds a LeaderboardItem from a competition and one individual leaderboard entry by turning
 * handicap, thru, score and position into display strings. The hole statuses on the entry decide
 * the "F" thru label and the Unscored flag.
 */
using System.Linq;
using CyleRa.Compete.Base.Models;
using CyleRa.Compete.CoursePlay.Util;
using CyleRa.Compete.Features.Competitions.Util;
using CyleRa.Compete.Services.Competitions.Util;
using CyleRa.Compete.Services.GraphApi.Util;
using CyleRa.Compete.Util;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition.LeaderBoard;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound;

namespace CyleRa.Compete.Features.Competitions.ViewModels
{
    public static class LeaderboardItemUtil
    {
        public static LeaderboardItem GetLeaderboardItem(
            CompetitionDetail competition, 
            IndividualLeaderBoardEntryBase leaderboardEntry
        )
        {
            // Stays null when handicaps are off, so Hcp is null and not a placeholder in that
            // case; a placeholder is shown only while ThruHole is null.
            string chText = null;
            if (competition.IsHandicapEnabled())
            {
                if(leaderboardEntry.ThruHole == null )
                {
                    chText = TextResource.ValuePlaceholder;
                }
                else
                {
                    chText = leaderboardEntry.PlayerCourseHandicap.GetChText();
                }
                
            }

            string thruLabel = LeaderBoardEntryUtil.GetThruLabel(leaderboardEntry);
            // True only if at least one hole is Completed or Reviewed; null Holes gives null,
            // which is not equal to true, so false.
            var isStarted = leaderboardEntry.Holes?.Exists(x => x.Status == PlayerRoundHoleStatus.Completed
                                                                || x.Status == PlayerRoundHoleStatus.Reviewed) == true;
            // Unscored means no hole is scored yet. Null Holes or an empty list both give true here,
            // since All is true on empty and the null check is against false.
            var isUnscored = leaderboardEntry.Holes?.All(x => x.Status == PlayerRoundHoleStatus.Unscored) != false;

            // A started player with no hole left unscored gets "F" whatever GetThruLabel returned.
            if(isStarted && leaderboardEntry.Holes.All(x => x.Status != PlayerRoundHoleStatus.Unscored))
            {
                // Holes can't be null here because isStarted is true. Example: [Completed,
                // Reviewed] gives "F"; [Completed, Unscored] keeps GetThruLabel's text and has
                // isUnscored false.
                thruLabel = "F";
            }
            
            // Every row is enabled and clickable with no decoration; the initials and short name
            // stay null when PlayerProfile is null.
            return new LeaderboardItem
            {
                Enabled = true,
                Clickable = true,

                Favorite = leaderboardEntry.IsFavorited,
                Initials = leaderboardEntry.PlayerProfile
                    ?.GetName()
                    ?.Initials(),
                Position = leaderboardEntry.DisplayOrder,
                PositionLabel = LeaderboardEntryUtil.GetPositionLabel(competition, leaderboardEntry),
                ShortName = leaderboardEntry.PlayerProfile
                    ?.GetShortName(),
                Hcp = chText,
                Thru = thruLabel,
                Score = LeaderBoardEntryUtil.GetScoreLabel(leaderboardEntry),
                Decoration = ViewItem.DecorationStyle.None,
                GameFormat = competition.GameFormat,

                Disqualified = leaderboardEntry.Disqualified,
                Unscored = isUnscored,
                Withdrawn = leaderboardEntry.Withdrawn,
            };
        }
    }
}
