using System;
using System.Collections.Generic;

namespace Golf.Abstractions.Paging
{
    /// <summary>
    /// Where a page sits in a paged result.
    /// </summary>
    public class Paging
    {
        public int Page { get; set; }
        public int RecordsPerPage { get; set; }
    }
}
