/*
 * Paging parameters for searches, defaulting to page 1 with 10 records. The geo variant adds a
 * center point and a radius, defaulting to 5 miles.
 */
using CyleRa.Services.Graph.Abstractions.V2.Models.Search;

namespace CyleRa.Compete.Services.GraphApi.Models
{
    public class SearchQuery
    {
        public int Page { get; set; } = 1;
        public int RecordsPerPage { get; set; } = 10;
    }

    public class GeoSearchQuery : SearchQuery
    {
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public float Distance { get; set; } = 5;
        public DistanceUnit Unit { get; set; } = DistanceUnit.Miles;
    }
}
