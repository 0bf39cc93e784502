/*
 * Three view items feed a game leaderboard: one per game stage with its name, description,
 * challenge status and amount, a header row, and one row per golfer. The stage item's
 * LeaderBoardItems holds its rows as plain view items, so header and golfer entries can share one
 * list. Golfer text comes from extension methods on the leaderboard entry, and each is null when
 * there is no entry.
 */
using System.Collections.Generic;
using Golf.Abstractions.Models.Money;
using CyleRa.Compete.Base.Models;
using CyleRa.Compete.CoursePlay.Util;
using CyleRa.Compete.Services.CoursePlay.Models;
using CyleRa.Compete.Services.GraphApi.Util;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition.LeaderBoard;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.Challenges;

namespace CyleRa.Compete.CoursePlay.Models
{
    public class GameLeaderBoardItem : ViewItem<GameStage>
    {
        public string NameText => Data?.Name ?? string.Empty;
        public string DescriptionText => Data?.Description ?? string.Empty;
        public bool HasChallenge => Data?.ChallengeStatus != null;

        /// <summary>
        /// Maps three statuses to upper-case labels; no status, or any other status value, gives
        /// null.
        /// </summary>
        public string ChallengeStatusText
        {
            get
            {
                if (Data?.ChallengeStatus != null)
                {
                    switch (Data.ChallengeStatus)
                    {
                        case ChallengeStatus.InProgress:
                            return "IN PROGRESS";
                        case ChallengeStatus.Cancelled:
                            return "CANCELLED";
                        case ChallengeStatus.Completed:
                            return "COMPLETED";
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Null when there is no stage or the stage has no challenge amount.
        /// </summary>
        public string ChallengeAmountText => Data?.ChallengeAmount?.GetStringValue();
        public string GameIconUrl { get; set; }
        public IList<ViewItem> LeaderBoardItems { get; set; }
    }

    public class GameLeaderBoardEntryHeaderItem : ViewItem
    {
        public GameFormat GameFormat { get; set; }
        public string PositionLabelText => "POS";
        public string PlayersLabelText => "PLAYERS";
        public string ThruLabelText => "THRU";
        /// <summary>
        /// Stableford games label the score column in points, and every other format shows a total.
        /// </summary>
        public string ScoreLabelText => GameFormat == GameFormat.StableFord ? "PTS" : "TOTAL";
    }

    public class GameLeaderBoardEntryGolferItem : ViewItem<IndividualLeaderBoardEntryBase>
    {
        public string PositionText => Data?.GetPositionLabel();
        public string ShortNameText => Data?.GetShortName();
        public string InitialsText => Data?.GetInitials();
        public string ThruText => Data?.GetThruLabel();
        public string ScoreText => Data?.GetScoreLabel();
        public string UserPhotoUrl { get; set; }
        public bool IsAuthenticatedUser { get; set; }
    }
}
