/*
 * One payee in a challenge distribution: the outing player id, the amount owed as a plain decimal,
 * and a micro profile summary.
 */
using System.Runtime.Serialization;
using CyleRa.Services.Graph.Abstractions.V1.Models.Customer;

namespace CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.Challenges
{
    [DataContract]
    public class ChallengeRecipient
    {
        [DataMember]
        public int GolfOutingPlayerId { get; set; }

        [DataMember]
        public decimal AmountOwed { get; set; }

        [DataMember]
        public CustomerProfileMicroSummary CustomerDetails { get; set; }
    }
}
