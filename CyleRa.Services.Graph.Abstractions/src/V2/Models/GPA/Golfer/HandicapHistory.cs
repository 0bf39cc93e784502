using System;
using System.Collections.Generic;

namespace CyleRa.Services.Graph.Abstractions.V2.Models.GPA.Golfer
{
    /// <summary>
    /// A golfer's handicap revisions.
    /// </summary>
    public class HandicapHistory
    {
        public List<HandicapRevision> HandicapRevisions { get; set; }
    }
}
