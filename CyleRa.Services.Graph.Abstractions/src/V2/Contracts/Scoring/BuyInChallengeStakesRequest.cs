/*
 * Buys into several challenge stakes, each with its Money amount, for an optionally given outing
 * player.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring
{
    [DataContract]
    public class BuyInChallengeStakesRequest
    {
        [DataMember]
        public int? GolfOutingPlayerId { get; set; }

        [DataMember]
        public IList<ChallengeStakeBuyIn> ChallengeStakeBuyIns { get; set; }
    }
}
