using System.Collections.Generic;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition.LeaderBoard;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.Challenges;
using Golf.Abstractions.Models.Money;

namespace CyleRa.Compete.Services.CoursePlay.Models
{
    /// <summary>
    /// One stage of a side game (e.g. front nine) with its leaderboard and, when money is on it,
    /// the challenge amount, status and the winnings paid.
    /// </summary>
    public class GameStage
    {
        public string Name { get; set; }

        public string Description { get; set; }

        public Money ChallengeAmount { get; set; }

        public ChallengeStatus? ChallengeStatus { get; set; }

        public Money Winnings { get; set; }

        public IList<IndividualLeaderBoardEntryBase> LeaderBoardEntries { get; set; }
    }
}
