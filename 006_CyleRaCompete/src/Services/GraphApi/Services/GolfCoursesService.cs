/*
 * Checks course search queries, turns them into Graph API calls and sends every search through
 * RunSearch, which ties it to the shared cancellation source. Course, detail and hole feature
 * lookups go straight through the base class's GetHttpRequestResult. The only shared state is
 * searchCancellation, guarded by searchLock: CancelCourseSearch swaps the source while RunSearch
 * reads its token. Hole features arrive as a list and are rekeyed by hole number.
 */
using System.Globalization;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Compete.Services.GraphApi.Models;
using CyleRa.Compete.Services.GraphApi.Refit;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse;
using CyleRa.Services.Graph.Abstractions.V2.Models.Search;
using Golf.Abstractions.Paging;

namespace CyleRa.Compete.Services.GraphApi.Services
{
    /// <summary>
    /// Golf course search and details over the Graph API. The service is shared, so a new search
    /// leaves the others in flight alone; CancelCourseSearch abandons every search in flight: its
    /// caller gets an OperationCanceledException.
    /// </summary>
    public class GolfCoursesService : BaseGraphService, IGolfCoursesService
    {
        protected IGolfCoursesApi GolfCoursesApi { get; }

        /// <summary>
        /// Replaced on every cancel, so searches started before a cancel hold the old token and
        /// later ones a fresh one.
        /// </summary>
        private CancellationTokenSource searchCancellation = new CancellationTokenSource();
        private readonly object searchLock = new object();

        public GolfCoursesService(IGolfCoursesApi golfCoursesApi)
        {
            GolfCoursesApi = golfCoursesApi ?? throw new ArgumentNullException(nameof(golfCoursesApi));
        }

        public Task<PagingResult<DistanceSortSearchResult<GolfCourse>>> SearchGolfCoursesAsync(NearbyCourseSearch searchQuery)
        {
            if (!IsValidSearchQuery(searchQuery))
            {
                // An invalid query throws here, before any request is made.
                throw new ArgumentException(nameof(searchQuery));
            }

            // Invariant culture keeps the decimal point a '.', so 51.5 is sent as "51.5" on every
            // device locale; a blank name is sent as null so the search runs on location alone.
            return RunSearch(() => GolfCoursesApi.SearchGolfCoursesByLocationAsync(
                searchQuery.Page,
                searchQuery.RecordsPerPage,
                string.IsNullOrWhiteSpace(searchQuery.CourseName) ? null : searchQuery.CourseName.Trim(),
                searchQuery.Latitude.ToString(CultureInfo.InvariantCulture),
                searchQuery.Longitude.ToString(CultureInfo.InvariantCulture),
                searchQuery.Distance.ToString(CultureInfo.InvariantCulture),
                searchQuery.Unit,
                searchQuery.HoleFilter));
        }

        public Task<PagingResult<DistanceSortSearchResult<GolfCourse>>> SearchGolfCoursesAsync(NamedCourseSearch searchQuery)
        {
            if (!IsValidSearchQuery(searchQuery))
            {
                throw new ArgumentException(nameof(searchQuery));
            }

            return RunSearch(() => GolfCoursesApi.SearchGolfCoursesByNameAsync(
                searchQuery.Page,
                searchQuery.RecordsPerPage,
                searchQuery.CourseName.Trim(),
                holeFilter: searchQuery.HoleFilter));
        }

        /// <summary>
        /// A query needs a page from 1 and a positive page size; a location search needs a real
        /// coordinate and a positive distance, a name search a name.
        /// </summary>
        public bool IsValidSearchQuery(SearchQuery searchQuery)
        {
            if (searchQuery == null || searchQuery.Page < 1 || searchQuery.RecordsPerPage < 1)
            {
                return false;
            }

            switch (searchQuery)
            {
                case GeoSearchQuery geoQuery:
                    // For example, latitude 91 or a distance of 0 fails.
                    return Math.Abs(geoQuery.Latitude) <= 90 && Math.Abs(geoQuery.Longitude) <= 180 && geoQuery.Distance > 0;
                case NamedCourseSearch namedQuery:
                    return !string.IsNullOrWhiteSpace(namedQuery.CourseName);
                default:
                    // Other query types only need the page checks above.
                    return true;
            }
        }

        public void CancelCourseSearch()
        {
            lock (searchLock)
            {
                // Cancel first, so searches holding the old token stop waiting, then hand out a
                // new source so later searches are not cancelled at once.
                searchCancellation.Cancel();
                searchCancellation = new CancellationTokenSource();
            }
        }

        public Task<GolfCourse> GetGolfCourseAsync(int golfCourseId)
        {
            return GetHttpRequestResult(() => GolfCoursesApi.GetGolfCourseAsync(golfCourseId));
        }

        /// <summary>
        /// The v2 detail already carries tee markers and hole features, so fetchForGPA asks for
        /// nothing more.
        /// </summary>
        public Task<GolfCourseDetail> GetGolfCourseDetailAsync(int golfCourseId, bool fetchForGPA = false)
        {
            return GetHttpRequestResult(() => GolfCoursesApi.GetGolfCourseDetailAsync(golfCourseId));
        }

        /// <summary>
        /// The API lists the features in hole order, so the first is hole 1.
        /// </summary>
        public async Task<HoleFeatures> GetGolfCourseHoleFeaturesAsync(int golfCourseId)
        {
            var features = await GetHttpRequestResult(() => GolfCoursesApi.GetGolfCourseHoleFeaturesAsync(golfCourseId));
            // A null response stays null rather than becoming an empty map.
            if (features == null)
            {
                return null;
            }

            var holeFeatures = new HoleFeatures();
            for (var i = 0; i < features.Count; i++)
            {
                // Index 17 of an 18-hole list becomes hole 18.
                holeFeatures[i + 1] = features[i];
            }

            return holeFeatures;
        }

        private async Task<PagingResult<DistanceSortSearchResult<GolfCourse>>> RunSearch(Func<Task<Golf.Abstractions.ResponseWrapper<PagingResult<DistanceSortSearchResult<GolfCourse>>>>> request)
        {
            CancellationToken token;
            // The token is taken once at the start, so a cancel at any later point abandons this
            // search.
            lock (searchLock)
            {
                token = searchCancellation.Token;
            }

            var search = GetHttpRequestResult(request);
            // The infinite delay only ends when the token is cancelled, so this waits for
            // whichever comes first: the response or a cancel.
            await Task.WhenAny(search, Task.Delay(Timeout.Infinite, token));
            // Throws OperationCanceledException when cancelled, even if the response arrived at
            // the same moment; the HTTP call itself is not stopped.
            token.ThrowIfCancellationRequested();
            // Here the search has finished, so this returns its result or rethrows its error.
            return await search;
        }
    }
}
