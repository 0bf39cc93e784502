/*
 * One round of an outing: round id, optional outing id, course summary, creator, handicap
 * percentage, hole layout, UTC tee time, side-game count, and every player's round detail.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using CyleRa.Services.Graph.Abstractions.V1.Models.Customer;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound;

namespace CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfOuting
{
    [DataContract]
    public class GolfOutingRoundDetail
    {
        [DataMember]
        public int GolfOutingRoundId { get; set; }

        [DataMember]
        public int? GolfOutingId { get; set; }

        [DataMember]
        public GolfCourseSummary GolfCourseSummary { get; set; }

        [DataMember]
        public CustomerProfileMicroSummary CreatedBy { get; set; }

        /// <summary>
        /// A byte, so values range from 0 to 255; this class sets no cap at 100.
        /// </summary>
        [DataMember]
        public byte HandicapPercentage { get; set; }

        /// <summary>
        /// Front_9, Back_9 or Standard_18_Holes; Eighteen also has the value 0.
        /// </summary>
        [DataMember]
        public RoundType RoundHoleType { get; set; }

        [DataMember]
        public DateTime TeeTimeUtc { get; set; }

        [DataMember]
        public int NumberOfSideGames { get; set; }

        [DataMember]
        public IList<PlayerRoundDetail> PlayerRounds { get; set; }
    }
}
