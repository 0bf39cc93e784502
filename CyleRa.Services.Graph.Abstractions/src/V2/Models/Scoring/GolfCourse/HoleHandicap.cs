/*
 * Par and handicap for one hole number, all as bytes, kept in per-gender lists on GolfCourse.
 */
using System.Runtime.Serialization;

namespace CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse
{
    [DataContract]
    public class HoleHandicap
    {
        [DataMember]
        public byte HoleNumber { get; set; }

        [DataMember]
        public byte Par { get; set; }

        [DataMember]
        public byte Handicap { get; set; }
    }
}
