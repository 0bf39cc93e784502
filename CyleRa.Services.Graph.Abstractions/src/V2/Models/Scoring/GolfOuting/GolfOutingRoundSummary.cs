/*
 * Short round view for outing lists: round id, course summary and status, used in
 * GolfOutingDetail's paged rounds.
 */
using System.Runtime.Serialization;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse;

namespace CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfOuting
{
    [DataContract]
    public class GolfOutingRoundSummary
    {
        [DataMember]
        public int GolfOutingRoundId { get; set; }

        [DataMember]
        public GolfCourseSummary GolfCourseSummary { get; set; }

        [DataMember]
        public GolfOutingRoundStatus Status { get; set; }
    }
}
