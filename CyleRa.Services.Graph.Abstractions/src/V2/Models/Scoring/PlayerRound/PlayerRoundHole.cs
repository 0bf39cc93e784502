/*
 * Score for one hole of a player round: hole number, par, hole handicap, gross strokes, and
 * optional net strokes, putts, penalties, adjustment, points, green and fairway results, plus a
 * status.
 */
using System.Runtime.Serialization;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse;

namespace CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound
{
    [DataContract]
    public class PlayerRoundHole
    {
        [DataMember]
        public byte HoleNumber { get; set; }

        [DataMember]
        public byte Par { get; set; }

        [DataMember]
        public byte HoleHandicap { get; set; }

        /// <summary>
        /// Not nullable, so an unentered value reads 0; Status shows whether the hole has been
        /// scored.
        /// </summary>
        [DataMember]
        public byte GrossStrokes { get; set; }

        [DataMember]
        public byte? NetStrokes { get; set; }

        [DataMember]
        public byte? Putts { get; set; }

        [DataMember]
        public byte? PenaltyStrokes { get; set; }

        [DataMember]
        public byte? StrokeAdjustment { get; set; }

        [DataMember]
        public int? Points { get; set; }

        [DataMember]
        public bool? GreenInRegulation { get; set; }

        [DataMember]
        public FairwayHit? FairwayHit { get; set; }

        [DataMember]
        public PlayerRoundHoleStatus Status { get; set; }
    }
}
