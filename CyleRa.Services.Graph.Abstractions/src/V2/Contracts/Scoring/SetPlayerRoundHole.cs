/*
 * One hole's scores, addressed by HoleNumber; every statistic is nullable, so each can be left
 * unset apart from the others.
 */
using System.Runtime.Serialization;

namespace CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring
{
    [DataContract]
    public class SetPlayerRoundHole
    {
        /// <summary>
        /// HoleNumber is a non-nullable byte, so an omitted value reads as hole 0.
        /// </summary>
        [DataMember]
        public byte HoleNumber { get; set; }

        [DataMember]
        public byte? GrossStrokes { get; set; }

        [DataMember]
        public byte? PenaltyStrokes { get; set; }

        [DataMember]
        public byte? Putts { get; set; }

        [DataMember]
        public bool? GreenInRegulation { get; set; }

        [DataMember]
        public CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound.FairwayHit? FairwayHit { get; set; }
    }
}
