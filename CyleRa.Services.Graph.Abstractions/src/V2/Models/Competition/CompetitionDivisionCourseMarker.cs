using System;
using System.Collections.Generic;

namespace CyleRa.Services.Graph.Abstractions.V2.Models.Competition
{
    /// <summary>
    /// The tee marker a division plays from.
    /// </summary>
    public class CompetitionDivisionCourseMarker
    {
        public string MarkerName { get; set; }
        public GenderMask GenderMask { get; set; }
    }
}
