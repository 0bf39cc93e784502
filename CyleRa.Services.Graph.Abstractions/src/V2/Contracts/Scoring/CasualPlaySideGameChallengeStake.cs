/*
 * One stake in a casual-play challenge: the side-game leaderboard it applies to and a decimal
 * buy-in.
 */
using System.Runtime.Serialization;

namespace CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring
{
    [DataContract]
    public class CasualPlaySideGameChallengeStake
    {
        [DataMember]
        public int SideGameLeaderBoardId { get; set; }

        [DataMember]
        public decimal BuyInAmount { get; set; }
    }
}
