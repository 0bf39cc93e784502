/*
 * Total challenge winnings for one outing player. It includes the recipients, each with an amount
 * owed and a customer summary.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CyleRa.Services.Graph.Abstractions.V1.Models.Customer;
using Golf.Abstractions.Models.Money;

namespace CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.Challenges
{
    [DataContract]
    public class ChallengeTotalDistribution
    {
        [DataMember]
        public int GolfOutingPlayerId { get; set; }

        [DataMember]
        public CustomerProfileMicroSummary CustomerDetails { get; set; }

        [DataMember]
        public Money TotalChallengeWinnings { get; set; }

        [DataMember]
        public IList<ChallengeRecipient> Recipients { get; set; }
    }
}
