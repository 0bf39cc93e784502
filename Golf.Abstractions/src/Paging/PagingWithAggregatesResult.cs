/*
 * Extends PagingResult<T> with aggregate values keyed by string; the four-argument constructor
 * sets the inherited Paging, Items and TotalRecords plus Aggregates, while the parameterless one
 * leaves Aggregates null.
 */
using System;
using System.Collections.Generic;

namespace Golf.Abstractions.Paging
{
    /// <summary>
    /// A page of results with named totals over all records.
    /// </summary>
    public class PagingWithAggregatesResult<T, TAggregate> : PagingResult<T>
    {
        public Dictionary<string, TAggregate> Aggregates { get; set; }
        public PagingWithAggregatesResult()
        {
        }

        public PagingWithAggregatesResult(Paging paging, List<T> items, long totalRecords, Dictionary<string, TAggregate> aggregates)
        {
            Paging = paging;
            Items = items;
            TotalRecords = totalRecords;
            Aggregates = aggregates;
        }
    }
}
