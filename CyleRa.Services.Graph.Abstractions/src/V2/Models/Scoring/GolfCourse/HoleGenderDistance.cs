/*
 * Distance of a hole for each gender; the female value is nullable, while an unset male value
 * reads 0.
 */
using System.Runtime.Serialization;

namespace CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse
{
    [DataContract]
    public class HoleGenderDistance
    {
        [DataMember]
        public short MaleDistance { get; set; }

        [DataMember]
        public short? FemaleDistance { get; set; }
    }
}
