/*
 * Buy-in for one existing challenge stake, with the amount given as Money rather than a bare
 * decimal.
 */
using System.Runtime.Serialization;
using Golf.Abstractions.Models.Money;

namespace CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring
{
    [DataContract]
    public class ChallengeStakeBuyIn
    {
        [DataMember]
        public int ChallengeStakeId { get; set; }

        [DataMember]
        public Money BuyInAmount { get; set; }
    }
}
