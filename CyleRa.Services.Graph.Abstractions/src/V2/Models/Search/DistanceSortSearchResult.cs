using System;
using System.Collections.Generic;

namespace CyleRa.Services.Graph.Abstractions.V2.Models.Search
{
    /// <summary>
    /// A search hit with its distance from the searched point.
    /// </summary>
    public class DistanceSortSearchResult<T>
    {
        public T Data { get; set; }
        public double? Distance { get; set; }
    }
}
