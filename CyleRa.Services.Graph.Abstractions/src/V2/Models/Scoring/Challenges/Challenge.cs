/*
 * Data contract for one challenge: ids, status, title, currency, total buy-in as Money, and its
 * stakes.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Golf.Abstractions.Models.Money;

namespace CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.Challenges
{
    /// <summary>
    /// DataContractSerializer writes only members marked [DataMember], so any new property needs
    /// the attribute as well.
    /// </summary>
    [DataContract]
    public class Challenge
    {
        [DataMember]
        public int ChallengeId { get; set; }

        [DataMember]
        public int ReferenceId { get; set; }

        [DataMember]
        public ChallengeStatus Status { get; set; }

        [DataMember]
        public string Title { get; set; }

        [DataMember]
        public Currency Currency { get; set; }

        [DataMember]
        public Money TotalBuyInAmount { get; set; }

        [DataMember]
        public IList<ChallengeStake> Stakes { get; set; }
    }
}
