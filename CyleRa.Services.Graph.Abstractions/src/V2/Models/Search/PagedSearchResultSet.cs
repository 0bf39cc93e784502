using System;
using System.Collections.Generic;
using Golf.Abstractions.Paging;

namespace CyleRa.Services.Graph.Abstractions.V2.Models.Search
{
    /// <summary>
    /// One page of search hits (TResult) over records of type TData.
    /// </summary>
    public class PagedSearchResultSet<TResult, TData> : PagingResult<TResult>
    {
    }
}
