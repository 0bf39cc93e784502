/*
 * Golf course plus its tee markers; it inherits every serialized GolfCourse member.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse
{
    [DataContract]
    public class GolfCourseDetail : GolfCourse
    {
        [DataMember]
        public IList<TeeMarker> TeeMarkers { get; set; }
    }
}
