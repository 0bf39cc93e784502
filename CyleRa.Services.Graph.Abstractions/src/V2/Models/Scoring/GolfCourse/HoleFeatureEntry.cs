/*
 * One named point on a hole, together with its geographic coordinate.
 */
using System.Runtime.Serialization;
using CyleRa.Services.Graph.Abstractions.V2.Models.Generic;

namespace CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse
{
    [DataContract]
    public class HoleFeatureEntry
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public GeoCoordinate GeoCoordinate { get; set; }
    }
}
