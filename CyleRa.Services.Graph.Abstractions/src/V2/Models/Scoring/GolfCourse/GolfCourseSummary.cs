/*
 * Light course view for lists: id, names, a thumbnail, and only city, state or province and
 * country in place of the full address and coordinates.
 */
using System.Runtime.Serialization;
using CyleRa.Services.Graph.Abstractions.V1.Models.Customer;

namespace CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse
{
    [DataContract]
    public class GolfCourseSummary
    {
        /// <summary>
        /// Named GolfCourseId, whereas GolfCourse names the same kind of id CourseId.
        /// </summary>
        [DataMember]
        public int GolfCourseId { get; set; }

        [DataMember]
        public string CourseName { get; set; }

        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public string ThumbnailUrl { get; set; }

        [DataMember]
        public SanitizedAddress Address { get; set; }
    }
}
