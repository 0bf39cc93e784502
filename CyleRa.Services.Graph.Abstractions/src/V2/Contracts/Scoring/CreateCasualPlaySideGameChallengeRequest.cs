/*
 * Creates a challenge on a side game with a title, a currency and its stakes.
 */
using System.Runtime.Serialization;
using Golf.Abstractions.Models.Money;

namespace CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring
{
    [DataContract]
    public class CreateCasualPlaySideGameChallengeRequest
    {
        [DataMember]
        public int SideGameId { get; set; }

        [DataMember]
        public string Title { get; set; }

        [DataMember]
        public Currency CurrencyCode { get; set; }

        /// <summary>
        /// Stake amounts are bare decimals; the only currency in this body is CurrencyCode.
        /// </summary>
        [DataMember]
        public CasualPlaySideGameChallengeStake[] Stakes { get; set; }
    }
}
