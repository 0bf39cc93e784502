/*
 * A page number and a page size, both ints that default to 0.
 */
using System;
using System.Collections.Generic;

namespace CyleRa.Services.Graph.Abstractions.V2.Models.Search
{
    public class PagingParameter
    {
        public int Page { get; set; }
        public int ResultsPerPage { get; set; }
    }
}
