/*
 * A sort rule that carries a single string, SortBy.
 */
using System;
using System.Collections.Generic;

namespace CyleRa.Services.Graph.Abstractions.V2.Models.Search
{
    public class SortRule
    {
        public string SortBy { get; set; }
    }
}
