/*
 * One set of tees on a course: name, front and back nine yardages for each gender, per-hole
 * distances, ratings and GPA providers.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse
{
    [DataContract]
    public class TeeMarker
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public short FrontNineDistanceYards { get; set; }

        [DataMember]
        public short BackNineDistanceYards { get; set; }

        [DataMember]
        public short FrontNineFemaleDistanceYards { get; set; }

        [DataMember]
        public short BackNineFemaleDistanceYards { get; set; }

        /// <summary>
        /// Keyed by hole number as a byte; each value holds male yards and nullable female yards.
        /// </summary>
        [DataMember]
        public IDictionary<byte, HoleGenderDistance> HoleGenderDistanceYards { get; set; }

        [DataMember]
        public IList<TeeMarkerRating> Ratings { get; set; }

        [DataMember]
        public IList<GolfCourseGPAProvider> GPAProviders { get; set; }
    }
}
