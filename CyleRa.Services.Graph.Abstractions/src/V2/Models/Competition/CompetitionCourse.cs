/*
 * Describes one course of a competition by id and names, with a medium-size facility image, its
 * division tee markers and its postal address, reusing the customer Address type.
 */
using System;
using System.Collections.Generic;
using CyleRa.Services.Graph.Abstractions.V1.Models.Customer;

namespace CyleRa.Services.Graph.Abstractions.V2.Models.Competition
{
    /// <summary>
    /// A course a competition is played on.
    /// </summary>
    public class CompetitionCourse
    {
        public int CourseId { get; set; }
        public string CourseName { get; set; }
        public string GolfFacilityImageMedium { get; set; }
        public string CourseDisplayName { get; set; }
        public List<CompetitionDivisionCourseMarker> Markers { get; set; }
        public Address Address { get; set; }
    }
}
