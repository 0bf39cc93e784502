using System;
using System.Collections.Generic;

namespace CyleRa.Services.Graph.Abstractions.V2.Models.GPA.Golfer
{
    /// <summary>
    /// A handicap index as revised on a date.
    /// </summary>
    public class HandicapRevision
    {
        public DateTime RevisionDate { get; set; }
        public float? HandicapIndex { get; set; }
    }
}
