/*
 * Declares a Refit HTTP client for reading golf course data: one course by id, its detail, its
 * hole features, and paged searches by name or by location. Refit builds the implementation at
 * runtime from these attributes. Every call sends the header made by joining
 * RefitHelpers.CacheControlPrefix and NoCacheHeader, and every result comes inside a
 * ResponseWrapper.
 */
using CyleRa.Services.Graph.Abstractions.V2.Models.Search.Params;
using CyleRa.Services.Graph.Abstractions.V2.Models.Search;
using System.Collections.Generic;
using Golf.Abstractions.Paging;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse;
using Golf.Abstractions;
using System.Threading.Tasks;
using Refit;
using CyleRa.Compete.Refit;

namespace CyleRa.Compete.Services.GraphApi.Refit
{
    public interface IGolfCoursesApi: ICyleRaRefitBaseApiClient
    {
        /// <summary>
        /// Refit fills the {golfCourseId} placeholder from the parameter of the same name, so
        /// renaming either one breaks the binding.
        /// </summary>
        [Get("/2023-11/golf/courses/{golfCourseId}")]
        [Headers(RefitHelpers.CacheControlPrefix + RefitHelpers.NoCacheHeader)]
        Task<ResponseWrapper<GolfCourse>> GetGolfCourseAsync(int golfCourseId);

        [Get("/2023-11/golf/courses/{golfCourseId}/detail")]
        [Headers(RefitHelpers.CacheControlPrefix + RefitHelpers.NoCacheHeader)]
        Task<ResponseWrapper<GolfCourseDetail>> GetGolfCourseDetailAsync(int golfCourseId);

        [Get("/2023-11/golf/courses/{golfCourseId}/hole_features")]
        [Headers(RefitHelpers.CacheControlPrefix + RefitHelpers.NoCacheHeader)]
        Task<ResponseWrapper<IList<HoleFeature>>> GetGolfCourseHoleFeaturesAsync(int golfCourseId);

        /// <summary>
        /// Parameters that are not in the route go into the query string. page and recordsPerPage
        /// default to 1 and 100, so a call with no arguments asks for the first 100 matches.
        /// </summary>
        [Get("/2023-11/golf/courses/searchByNames")]
        [Headers(RefitHelpers.CacheControlPrefix + RefitHelpers.NoCacheHeader)]
        Task<ResponseWrapper<PagingResult<DistanceSortSearchResult<GolfCourse>>>> SearchGolfCoursesByNameAsync(
            int page = 1,
            int recordsPerPage = 100 ,
            [Query(CollectionFormat.Multi)] string courseName = null,
            [Query(CollectionFormat.Multi)] string country = null,
            HoleFilter? holeFilter = null);

        /// <summary>
        /// latitude, longitude and distance are strings, so the caller chooses how to format the
        /// numbers; unit is a nullable DistanceUnit.
        /// </summary>
        [Get("/2023-11/golf/courses/location")]
        [Headers(RefitHelpers.CacheControlPrefix + RefitHelpers.NoCacheHeader)]
        Task<ResponseWrapper<PagingResult<DistanceSortSearchResult<GolfCourse>>>> SearchGolfCoursesByLocationAsync(
            int page = 1,
            int recordsPerPage = 100,
            string courseName = null,
            string latitude = null,
            string longitude = null,
            string distance = null,
            DistanceUnit? unit = null,
            HoleFilter? holeFilter = null);
    }
}
