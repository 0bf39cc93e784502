/*
 * Two nullable DateTime values bounding a range; either may be null.
 */
using System;
using System.Collections.Generic;

namespace CyleRa.Services.Graph.Abstractions.V2.Models.Search
{
    public class DateRange
    {
        public DateTime? StartDate { get; set; }
        public DateTime? EndDateUtc { get; set; }
    }
}
