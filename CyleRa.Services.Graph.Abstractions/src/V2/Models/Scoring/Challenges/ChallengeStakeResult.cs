/*
 * Outcome of one stake for one customer: the stake id, a customer summary, the distribution
 * amount, net winnings and rank.
 */
using System.Runtime.Serialization;
using CyleRa.Services.Graph.Abstractions.V1.Models.Customer;
using Golf.Abstractions.Models.Money;

namespace CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.Challenges
{
    [DataContract]
    public class ChallengeStakeResult
    {
        [DataMember]
        public int ChallengeStakeId { get; set; }

        [DataMember]
        public CustomerProfileMicroSummary CustomerDetails { get; set; }

        [DataMember]
        public Money DistributionAmount { get; set; }

        /// <summary>
        /// Kept apart from DistributionAmount; this class computes neither, so the two must be set
        /// together.
        /// </summary>
        [DataMember]
        public Money NetWinnings { get; set; }

        [DataMember]
        public ChallengeStakeRank Rank { get; set; }
    }
}
