using System;
using System.Collections.Generic;

namespace CyleRa.Services.Graph.Abstractions.V2.Models.Competition
{
    /// <summary>
    /// A division of a competition.
    /// </summary>
    public class CompetitionDivisionSummary
    {
        public int DivisionId { get; set; }
        public string Name { get; set; }
        public int? Capacity { get; set; }
        public int ActiveEntries { get; set; }
        public decimal EntryFee { get; set; }
        public List<CompetitionDivisionCourseMarker> CourseMarkers { get; set; }
        /// <summary>
        /// True when the division has a capacity and its active entries have reached it.
        /// </summary>
        public bool IsAtCapacity()
        {
            return Capacity.HasValue && ActiveEntries >= Capacity.Value;
        }
    }
}
