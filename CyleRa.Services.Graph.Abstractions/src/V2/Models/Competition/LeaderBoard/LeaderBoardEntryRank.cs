using System;
using System.Collections.Generic;

namespace CyleRa.Services.Graph.Abstractions.V2.Models.Competition.LeaderBoard
{
    /// <summary>
    /// A leaderboard position, possibly shared.
    /// </summary>
    public class LeaderBoardEntryRank
    {
        public int Rank { get; set; }
        public bool Tied { get; set; }
        /// <summary>
        /// Set when the player left the round or competition before finishing; the board shows "DNF".
        /// </summary>
        public bool DidNotFinish { get; set; }
    }
}
