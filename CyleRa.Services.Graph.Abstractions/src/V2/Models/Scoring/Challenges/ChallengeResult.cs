/*
 * Result of a challenge. It holds the challenge itself, a list of per-stake results and a list of
 * per-player total distributions.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.Challenges
{
    [DataContract]
    public class ChallengeResult
    {
        [DataMember]
        public Challenge Challenge { get; set; }

        [DataMember]
        public IList<ChallengeStakeResult> ChallengeStakeResults { get; set; }

        [DataMember]
        public IList<ChallengeTotalDistribution> TotalDistributions { get; set; }
    }
}
