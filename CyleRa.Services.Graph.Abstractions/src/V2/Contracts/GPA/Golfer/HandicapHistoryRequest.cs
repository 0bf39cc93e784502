/*
 * Bounds handicap history by optional dates or a revision count, and says whether hidden entries
 * are included.
 */
using System;
using System.Collections.Generic;

namespace CyleRa.Services.Graph.Abstractions.V2.Contracts.GPA.Golfer
{
    public class HandicapHistoryRequest
    {
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public int? RevisionCount { get; set; }
        public bool IncludeHidden { get; set; }
    }
}
