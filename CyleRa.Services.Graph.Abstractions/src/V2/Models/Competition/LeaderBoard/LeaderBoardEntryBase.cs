/*
 * Settable data for one leaderboard row: a rank object, a nullable ThruHole, a favourite flag and
 * an int DisplayOrder.
 */
using System;
using System.Collections.Generic;

namespace CyleRa.Services.Graph.Abstractions.V2.Models.Competition.LeaderBoard
{
    /// <summary>
    /// One row of a leaderboard.
    /// </summary>
    public class LeaderBoardEntryBase
    {
        public LeaderBoardEntryRank Rank { get; set; }
        /// <summary>
        /// Nullable, so a row can hold no ThruHole value at all.
        /// </summary>
        public int? ThruHole { get; set; }
        public bool IsFavorited { get; set; }
        public int DisplayOrder { get; set; }
    }
}
