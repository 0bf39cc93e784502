/*
 * Short view of a player round for lists: id, full course, UTC tee time, ThruHole, gross total and
 * scoring provider.
 */
using System;
using System.Runtime.Serialization;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse;

namespace CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound
{
    [DataContract]
    public class PlayerRoundSummary
    {
        [DataMember]
        public int PlayerRoundId { get; set; }

        /// <summary>
        /// Qualified with global:: because the property, its type and a namespace segment are all
        /// named GolfCourse.
        /// </summary>
        [DataMember]
        public global::CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse.GolfCourse GolfCourse { get; set; }

        [DataMember]
        public DateTime TeeTimeUtc { get; set; }

        [DataMember]
        public byte? ThruHole { get; set; }

        [DataMember]
        public short? TotalGrossStrokes { get; set; }

        [DataMember]
        public PlayerRoundScoredInProvider ScoredInProvider { get; set; }
    }
}
