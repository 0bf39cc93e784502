using System.Threading.Tasks;
using Golf.Abstractions;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse;
using Refit;
using CyleRa.Mobile.Services.MessageHandler.Refit;
using CyleRa.Services.Graph.Abstractions.V2.Models.Search;
using Golf.Abstractions.Paging;
using System.Collections.Generic;
using CyleRa.Services.Graph.Abstractions.V2.Models.Search.Params;

namespace CyleRa.Compete.Services.GraphApi.Refit
{
    /// <summary>
    /// Defines the Graph API endpoints related to golf courses.
    /// </summary>
    public interface IGolfCoursesApi
    {
        /// <summary>
        /// Gets golf course information a specific golf course.
        /// </summary>
        /// <param name="golfCourseId">The identifier of the golf course to retrieve.</param>
        /// <returns>A task representing the response containing the golf course.</returns>
        [Get("/api/v2/scoring/golfCourses/{golfCourseId}")]
        Task<ResponseWrapper<GolfCourse>> GetGolfCourseAsync([AliasAs("golfCourseId")] int golfCourseId);

        /// <summary>
        /// Gets detailed golf course information for a specific golf course.
        /// </summary>
        /// <param name="golfCourseId">The identifier of the golf course to retrieve.</param>
        /// <returns>A task representing the response containing the golf course.</returns>
        [Get("/api/v2/scoring/golfCourses/{golfCourseId}/detail?")]
        Task<ResponseWrapper<GolfCourseDetail>> GetGolfCourseDetailAsync([AliasAs("golfCourseId")] int golfCourseId);

        /// <summary>
        /// Gets hole feature information for a specific golf course.
        /// </summary>
        /// <param name="golfCourseId">The identifier of the golf course.</param>
        /// <returns>A task representing the response containing the list of hole features.</returns>
        [Get("/api/v2/scoring/golfCourses/{golfCourseId}/holeFeatures?")]
        Task<ResponseWrapper<IList<HoleFeature>>> GetGolfCourseHoleFeaturesAsync([AliasAs("golfCourseId")] int golfCourseId);

        /// <summary>
        /// Searches for golf courses using specified geo coordinates and optionally a name filter.  If name filter omitted, all golf courses within the geo range are returned.
        /// </summary>
        /// <param name="courseName">The course name filter to use.  Specify null or empty string for no filter.</param>
        /// <param name="latitude">The latitude of the location to search around</param>
        /// <param name="longitude">The longitude of the location to search around</param>
        /// <param name="distance">The distance around the specified location in which to search.</param>
        /// <param name="unit">The unit of the distance parameter specified in the distance parameter.</param>
        /// <param name="page">The 1-based index of the result page to retrieve.</param>
        /// <param name="recordsPerPage">The number of results per page to return.</param>
        /// <param name="holeFilter">The minimum number of supported holes the courses should have.  Leave null to return all courses..</param>        
        /// <returns>A task representing the response containing the paginated search result.</returns>
        [Get("/api/v2/scoring/golfCourses/search/geoCoordinate?")]
        Task<ResponseWrapper<PagingResult<DistanceSortSearchResult<GolfCourse>>>> SearchGolfCoursesByLocationAsync([AliasAs("page")] int page, [AliasAs("recordsPerPage")] int recordsPerPage, [AliasAs("courseName")] string courseName = null, [AliasAs("latitude")] string latitude = null, [AliasAs("longitude")] string longitude = null, [AliasAs("distance")] string distance = null, [AliasAs("unit")] DistanceUnit? unit = null, [AliasAs("holeFilter")] HoleFilter? holeFilter = null);


        /// <summary>
        /// Searches for golf courses using specified geo coordinates and optionally a name filter.  If name filter omitted, all golf courses within the geo range are returned.
        /// </summary>
        /// <param name="courseName">The course name filter to use.  Specify null or empty string for no filter.</param>
        /// <param name="country">The country of the location to search around</param>
        /// <param name="page">The 1-based index of the result page to retrieve.</param>
        /// <param name="recordsPerPage">The number of results per page to return.</param>
        /// <param name="holeFilter">The minimum number of supported holes the courses should have.  Leave null to return all courses..</param>        
        /// <returns>A task representing the response containing the paginated search result.</returns>
        [Get("/api/v2/scoring/golfCourses/search/name?")]
        Task<ResponseWrapper<PagingResult<DistanceSortSearchResult<GolfCourse>>>> SearchGolfCoursesByNameAsync([AliasAs("page")] int page, [AliasAs("recordsPerPage")] int recordsPerPage, [AliasAs("courseName")] string courseName = null, [AliasAs("country")] string country = null, [AliasAs("holeFilter")] HoleFilter? holeFilter = null);

    }
}
