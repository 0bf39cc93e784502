/*
 * Turns a page of distance-tagged course search results into a list ordered nearest first. One
 * method keeps the distance wrappers and the other returns just the courses. A null page or item
 * list yields null.
 */
using Golf.Abstractions.Paging;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse;
using CyleRa.Services.Graph.Abstractions.V2.Models.Search;
using System.Collections.Generic;
using System.Linq;

namespace CyleRa.Compete.Services.GraphApi.Models
{
    public static class CourseSearchResultExtensions
    {
        public static IList<DistanceSortSearchResult<GolfCourse>> GetDistanceSortResults(this PagingResult<DistanceSortSearchResult<GolfCourse>> searchResults)
        {
            return searchResults?.Items?.OrderBy(x => x.Distance)?.ToList();
        }

        public static IList<GolfCourse> GetGolfCourseResults(this PagingResult<DistanceSortSearchResult<GolfCourse>> searchResults)
        {
            // Sorting comes before Select because Distance is no longer available once only Data
            // remains.
            return searchResults?.Items?.OrderBy(x => x.Distance)?.Select(x => x.Data)?.ToList();
        }
    }
}
