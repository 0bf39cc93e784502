/*
 * Full data contract for a golf course: ids, names, hole count, address and coordinates, open and
 * compete flags, images, per-gender hole par and handicap lists, and GPA providers.
 * GolfCourseDetail extends it with tee markers, and player rounds embed it whole.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CyleRa.Services.Graph.Abstractions.V1.Models.Customer;
using CyleRa.Services.Graph.Abstractions.V2.Models.Generic;

namespace CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse
{
    [DataContract]
    public class GolfCourse
    {
        [DataMember]
        public int CourseId { get; set; }

        [DataMember]
        public string CourseName { get; set; }

        [DataMember]
        public string DisplayName { get; set; }

        /// <summary>
        /// A byte, so the count ranges from 0 to 255.
        /// </summary>
        [DataMember]
        public byte NumberOfHoles { get; set; }

        [DataMember]
        public Address Address { get; set; }

        [DataMember]
        public GeoCoordinate GeoCoordinate { get; set; }

        /// <summary>
        /// Nullable, so null means the course has no CyleRa facility id.
        /// </summary>
        [DataMember]
        public int? CyleRaFacilityId { get; set; }

        [DataMember]
        public bool IsCompeteEnabled { get; set; }

        [DataMember]
        public bool IsCourseOpen { get; set; }

        [DataMember]
        public bool HasMultiplePars { get; set; }

        [DataMember]
        public string ImageUrl { get; set; }

        [DataMember]
        public string GolfFacilityImageMedium { get; set; }

        /// <summary>
        /// Male and female lists are kept apart; each entry holds a hole number, par and handicap.
        /// </summary>
        [DataMember]
        public IList<HoleHandicap> MaleHoleHandicaps { get; set; }

        [DataMember]
        public IList<HoleHandicap> FemaleHoleHandicaps { get; set; }

        [DataMember]
        public IList<GolfCourseGPAProvider> GPAProviders { get; set; }
    }
}
