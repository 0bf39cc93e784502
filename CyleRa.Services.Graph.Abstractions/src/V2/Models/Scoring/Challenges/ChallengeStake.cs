/*
 * One stake within a challenge, with a buy-in amount, a total bought-in amount and the players in
 * it.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.Challenges
{
    [DataContract]
    public class ChallengeStake
    {
        [DataMember]
        public int ChallengeStakeId { get; set; }

        [DataMember]
        public int ReferenceId { get; set; }

        [DataMember]
        public decimal BuyInAmount { get; set; }

        /// <summary>
        /// Both amounts here are plain decimals, whereas Challenge holds Money together with a
        /// Currency.
        /// </summary>
        [DataMember]
        public decimal TotalBoughtInAmount { get; set; }

        [DataMember]
        public IList<ChallengeStakePlayer> Players { get; set; }
    }
}
