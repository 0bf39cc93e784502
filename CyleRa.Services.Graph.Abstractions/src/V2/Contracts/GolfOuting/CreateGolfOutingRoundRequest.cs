/*
 * One round of a new outing: course, handicap percentage, hole layout as RoundType, and UTC tee
 * time.
 */
using System;
using System.Runtime.Serialization;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound;

namespace CyleRa.Services.Graph.Abstractions.V2.Contracts.GolfOuting
{
    [DataContract]
    public class CreateGolfOutingRoundRequest
    {
        [DataMember]
        public int GolfCourseId { get; set; }

        /// <summary>
        /// HandicapPercentage is a byte, so it ranges from 0 to 255.
        /// </summary>
        [DataMember]
        public byte HandicapPercentage { get; set; }

        [DataMember]
        public RoundType RoundHoleType { get; set; }

        [DataMember]
        public DateTime TeeTimeUtc { get; set; }
    }
}
