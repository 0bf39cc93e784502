/*
 * Adds a nullable points total to the individual leaderboard row, for leaderboards scored by
 * points.
 */
using System;
using System.Collections.Generic;

namespace CyleRa.Services.Graph.Abstractions.V2.Models.Competition.LeaderBoard
{
    /// <summary>
    /// A points leaderboard row.
    /// </summary>
    public class IndividualPointsLeaderBoardEntry : IndividualLeaderBoardEntryBase
    {
        public int? TotalPoints { get; set; }
    }
}
