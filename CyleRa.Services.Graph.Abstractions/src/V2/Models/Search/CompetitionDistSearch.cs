/*
 * Plain search criteria object: a point, a distance with its unit, optional format, visibility,
 * price and date filters, sort rules, paging and an optional customer id.
 */
using System;
using System.Collections.Generic;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;

namespace CyleRa.Services.Graph.Abstractions.V2.Models.Search
{
    /// <summary>
    /// A competition search around a point, with filters.
    /// </summary>
    public class CompetitionDistSearch
    {
        public LocationSearch Facility { get; set; }
        public double Distance { get; set; }
        /// <summary>
        /// When left unset, Unit is Miles, the enum's value 0.
        /// </summary>
        public DistanceUnit Unit { get; set; }
        public List<GameFormat> CompetitionFormats { get; set; }
        public List<CompetitionVisibility> Visibilities { get; set; }
        public decimal? PriceFrom { get; set; }
        public decimal? PriceTo { get; set; }
        public DateTime? DateBegin { get; set; }
        public DateTime? DateEnd { get; set; }
        public bool ShowAll { get; set; }
        public SortRule[] SortArray { get; set; }
        public int RecordsPerPage { get; set; }
        public int Page { get; set; }
        public long? CustomerId { get; set; }
    }
}
