using System;
using System.Collections.Generic;

namespace Golf.Abstractions.Paging
{
    /// <summary>
    /// One page of a paged result.
    /// </summary>
    public class PagingResult<T>
    {
        public Paging Paging { get; set; }
        public List<T> Items { get; set; }
        public long TotalRecords { get; set; }
        /// <summary>
        /// Number of pages the records fill at the page size used; 0 when the page size is unknown.
        /// </summary>
        public int TotalPages => Paging == null || Paging.RecordsPerPage <= 0 ? 0 : (int)((TotalRecords + Paging.RecordsPerPage - 1) / Paging.RecordsPerPage);
    }
}
