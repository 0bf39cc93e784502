/*
 * The tee marker used for a round, stored by name as a string, with that tee's total course rating
 * and slope.
 */
using System.Runtime.Serialization;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse;

namespace CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound
{
    [DataContract]
    public class PlayerRoundTeeMarkerInfo
    {
        [DataMember]
        public string TeeMarker { get; set; }

        [DataMember]
        public float CourseTotalRating { get; set; }

        [DataMember]
        public short CourseTotalSlope { get; set; }
    }
}
