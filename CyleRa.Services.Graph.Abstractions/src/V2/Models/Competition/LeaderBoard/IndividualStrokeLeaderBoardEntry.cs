using System;
using System.Collections.Generic;

namespace CyleRa.Services.Graph.Abstractions.V2.Models.Competition.LeaderBoard
{
    /// <summary>
    /// A stroke-play leaderboard row.
    /// </summary>
    public class IndividualStrokeLeaderBoardEntry : IndividualLeaderBoardEntryBase
    {
    }
}
