/*
 * Implements the golf course calls by handing each one to the shared request builder. The method's
 * name and parameter type list pick the matching interface method. The returned function is run
 * with the HTTP client and the arguments in declared order, and its result is cast to the method's
 * task type and awaited. No request details live here; they come from the interface method that
 * the name and types point at.
 */
namespace Refit.Implementation {
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Golf.Abstractions;
    using Golf.Abstractions.Paging;
    using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse;
    using CyleRa.Services.Graph.Abstractions.V2.Models.Search;
    using CyleRa.Services.Graph.Abstractions.V2.Models.Search.Params;

    static partial class Generated {
        /// <summary>
        /// The course client's calls besides GetGolfCourseAsync, in the same form: each names its
        /// interface method and parameter types for the request builder.
        /// </summary>
        partial class CyleRaCompeteServicesGraphApiRefitIGolfCoursesApi {

            public async Task<ResponseWrapper<GolfCourseDetail>> GetGolfCourseDetailAsync (int golfCourseId)
            {
                // The name string and type array must stay in step with the interface signature,
                // or the builder cannot find the method; ConfigureAwait(false) keeps the
                // continuation off the caller's context.
                return await ((Task<ResponseWrapper<GolfCourseDetail>>)requestBuilder.BuildRestResultFuncForMethod("GetGolfCourseDetailAsync", new Type[] { typeof(int) })(Client, new object[] { golfCourseId })).ConfigureAwait(false);
            }

            public async Task<ResponseWrapper<IList<HoleFeature>>> GetGolfCourseHoleFeaturesAsync (int golfCourseId)
            {
                return await ((Task<ResponseWrapper<IList<HoleFeature>>>)requestBuilder.BuildRestResultFuncForMethod("GetGolfCourseHoleFeaturesAsync", new Type[] { typeof(int) })(Client, new object[] { golfCourseId })).ConfigureAwait(false);
            }

            public async Task<ResponseWrapper<PagingResult<DistanceSortSearchResult<GolfCourse>>>> SearchGolfCoursesByLocationAsync (int page, int recordsPerPage, string courseName, string latitude, string longitude, string distance, DistanceUnit? unit, HoleFilter? holeFilter)
            {
                // Nullable types are listed as nullable to match the signature. Latitude,
                // longitude and distance go through as the strings the caller gave, and null unit
                // or hole filter values are passed as null.
                return await ((Task<ResponseWrapper<PagingResult<DistanceSortSearchResult<GolfCourse>>>>)requestBuilder.BuildRestResultFuncForMethod("SearchGolfCoursesByLocationAsync", new Type[] { typeof(int), typeof(int), typeof(string), typeof(string), typeof(string), typeof(string), typeof(DistanceUnit?), typeof(HoleFilter?) })(Client, new object[] { page, recordsPerPage, courseName, latitude, longitude, distance, unit, holeFilter })).ConfigureAwait(false);
            }

            public async Task<ResponseWrapper<PagingResult<DistanceSortSearchResult<GolfCourse>>>> SearchGolfCoursesByNameAsync (int page, int recordsPerPage, string courseName, string country, HoleFilter? holeFilter)
            {
                // Same pattern with five parameters; country is passed through as given.
                return await ((Task<ResponseWrapper<PagingResult<DistanceSortSearchResult<GolfCourse>>>>)requestBuilder.BuildRestResultFuncForMethod("SearchGolfCoursesByNameAsync", new Type[] { typeof(int), typeof(int), typeof(string), typeof(string), typeof(HoleFilter?) })(Client, new object[] { page, recordsPerPage, courseName, country, holeFilter })).ConfigureAwait(false);
            }
        }
    }
}
