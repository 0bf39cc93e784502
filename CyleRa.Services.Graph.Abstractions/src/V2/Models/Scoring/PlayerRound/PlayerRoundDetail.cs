/*
 * Full record of one player's round: identity and contact details, handicap values, course and
 * tee, start and progress, gross and net totals, per-hole scores and linked competitions. Outing
 * links appear twice, once as flat ids and once inside a PlayerRoundGolfOutingInfo object. The
 * course likewise appears both as an id and as a full GolfCourse. GolfOutingRoundDetail carries a
 * list of these.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using CyleRa.Services.Graph.Abstractions.V1.Models.Customer;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse;

namespace CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound
{
    [DataContract]
    public class PlayerRoundDetail
    {
        [DataMember]
        public int PlayerRoundId { get; set; }

        /// <summary>
        /// Nullable link to a shared scorecard.
        /// </summary>
        [DataMember]
        public int? SharedScorecardId { get; set; }

        [DataMember]
        public short? TotalNetStrokes { get; set; }

        [DataMember]
        public PlayerRoundScoredInProvider ScoredInProvider { get; set; }

        /// <summary>
        /// GolfOutingId and GolfOutingRoundTeeGroupId repeat fields of GolfOutingInfo; nothing here
        /// keeps the copies equal.
        /// </summary>
        [DataMember]
        public int? GolfOutingId { get; set; }

        [DataMember]
        public int? GolfOutingRoundTeeGroupId { get; set; }

        [DataMember]
        public PlayerRoundGolfOutingInfo GolfOutingInfo { get; set; }

        [DataMember]
        public Guid? PlayerCustomerId { get; set; }

        [DataMember]
        public string PlayerDisplayName { get; set; }

        [DataMember]
        public string FirstName { get; set; }

        [DataMember]
        public string LastName { get; set; }

        [DataMember]
        public string PlayerEmailAddress { get; set; }

        [DataMember]
        public Gender PlayerGender { get; set; }

        /// <summary>
        /// A non-nullable float, while PlayingHandicap is nullable; the display string is kept
        /// apart from the number.
        /// </summary>
        [DataMember]
        public float PlayerRawHandicap { get; set; }

        [DataMember]
        public string PlayerRawHandicapDisplay { get; set; }

        [DataMember]
        public float? PlayingHandicap { get; set; }

        /// <summary>
        /// Same byte type as GolfOutingRoundDetail.HandicapPercentage.
        /// </summary>
        [DataMember]
        public byte HandicapPercentage { get; set; }

        [DataMember]
        public int GolfCourseId { get; set; }

        /// <summary>
        /// Qualified with global:: because the property, its type and a namespace segment all share
        /// the name GolfCourse.
        /// </summary>
        [DataMember]
        public global::CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse.GolfCourse GolfCourse { get; set; }

        [DataMember]
        public byte NumberOfHoles { get; set; }

        [DataMember]
        public string MarkerName { get; set; }

        [DataMember]
        public PlayerRoundTeeMarkerInfo TeeMarkerInfo { get; set; }

        [DataMember]
        public string Notes { get; set; }

        [DataMember]
        public byte? StartingHole { get; set; }

        [DataMember]
        public byte? ThruHole { get; set; }

        [DataMember]
        public DateTime TeeTimeUtc { get; set; }

        [DataMember]
        public bool IsFinalized { get; set; }

        [DataMember]
        public short? TotalGrossStrokes { get; set; }

        [DataMember]
        public int? GrossToPar { get; set; }

        [DataMember]
        public int? NetToPar { get; set; }

        [DataMember]
        public PlayerRoundStatsCategory StatsCategory { get; set; }

        /// <summary>
        /// One entry per hole, each holding its own gross and net strokes.
        /// </summary>
        [DataMember]
        public IList<PlayerRoundHole> Holes { get; set; }

        [DataMember]
        public IList<CustomerProfileMicroSummary> CustomerProfiles { get; set; }

        [DataMember]
        public IList<PlayerRoundLinkedCompetition> LinkedCompetitions { get; set; }
    }
}
