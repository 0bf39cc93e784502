/*
 * Course search query shapes: one adds a course name and an optional hole filter to a geographic
 * search, and the other adds them to a plain search.
 */
using CyleRa.Services.Graph.Abstractions.V2.Models.Search.Params;
using System.Text.Json.Serialization;

namespace CyleRa.Compete.Services.GraphApi.Models
{
    public class NearbyCourseSearch : GeoSearchQuery
    {
        public string CourseName { get; set; }
        public HoleFilter? HoleFilter { get; set; }
    }

    public class NamedCourseSearch : SearchQuery
    {
        public string CourseName { get; set; }
        public HoleFilter? HoleFilter { get; set; }
    }
}
