/*
 * Course rating and slope for one tee marker gender; the rating is a float and the slope a short.
 */
using System.Runtime.Serialization;
using CyleRa.Services.Graph.Abstractions.V1.Models.Customer;

namespace CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse
{
    [DataContract]
    public class TeeMarkerRating
    {
        [DataMember]
        public TeeMarkerGender Gender { get; set; }

        [DataMember]
        public float Rating { get; set; }

        [DataMember]
        public short Slope { get; set; }
    }
}
