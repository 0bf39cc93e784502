using CyleRa.Compete.Library.HttpResponse;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Compete.Services.GraphApi.Refit;
using Golf.Abstractions;
using Golf.Abstractions.Paging;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition.LeaderBoard;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.SideGame;
using Refit;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace CyleRa.Compete.Services.GraphApi.Services
{
    /// <summary>
    /// The side games service implementation.
    /// </summary>
    public class SideGamesService : BaseGraphService, ISideGamesService
    {
        /// <summary>
        /// Gets the side games api.
        /// </summary>
        /// <value>The side games api.</value>
        protected ISideGamesApi SideGamesApi { get; }

        /// <summary>
        /// Caches responses from the server containing a side game.
        /// </summary>
        /// <value>The cache instance containing the responses from the server.</value>
        protected HttpResourceCache<long, ResponseWrapper<CasualPlaySideGameDetail>> SideGameCache { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="SideGamesService"/> class.
        /// </summary>
        /// <param name="sideGamesApi">The side games api.</param>
        /// <exception cref="ArgumentNullException">
        /// Thrown when one or more required arguments are null.
        /// </exception>
        public SideGamesService(ISideGamesApi sideGamesApi)
        {
            // The API is required; a null value throws at construction.
            SideGamesApi = sideGamesApi ?? throw new ArgumentNullException(nameof(sideGamesApi));
            // One cache per service instance, keyed by side game id; entries last only as long as
            // this service does.
            SideGameCache = new HttpResourceCache<long, ResponseWrapper<CasualPlaySideGameDetail>>();
        }

        /// <summary>
        /// Gets the side game templates (list of template).
        /// </summary>
        /// <param name="page">The page.</param>
        /// <param name="recordsPerPage">The records per page.</param>
        /// <returns>The result of the <b>Task</b> contains the list of template sides game for a round.</returns>
        public async Task<PagingResult<SideGameTemplateSummary>> GetSideGameTemplatesAsync(int golfOutingID, int golfOutingRoundID, int page, int recordsPerPage, int golfCourseId, GameFormat[] gameFormats = null)
        {
            // Enum formats are converted to their integer values for the query; a null array stays
            // null, so no format filter is sent rather than an empty one.
            return await GetHttpRequestResult(async () => await SideGamesApi.GetSideGamesTemplateAsync(golfOutingID, golfOutingRoundID, page, recordsPerPage, golfCourseId, gameFormats?.Select(x => (int)x).ToArray()));
        }

        /// <summary>
        /// Creates a side game from a template.
        /// </summary>
        /// <param name="golfOutingID">The golf outing identifier.</param>
        /// <param name="golfOutingRoundID">The golf outing round identifier.</param>
        /// <param name="request">The request.</param>
        /// <returns>The result of the <b>Task</b> contains the created side game.</returns>
        public async Task<CasualPlaySideGameDetail> CreateSideGameAsync(int golfOutingID, int golfOutingRoundID, CreateSideGameFromTemplateRequest request)
        {
            // The created side game is returned directly and is not placed in SideGameCache, so
            // the first GetSideGameAsync for it still goes to the server.
            return await GetHttpRequestResult(async () => await SideGamesApi.CreateSideGameAsync(golfOutingID, golfOutingRoundID, request));
        }
        /// <summary>
        /// Deletes the side game asynchronous.
        /// </summary>
        /// <param name="golfOutingID">The golf outing identifier.</param>
        /// <param name="golfOutingRoundID">The golf outing round identifier.</param>
        /// <param name="sideGameId">The side game identifier.</param>
        /// <returns>Task.</returns>
        public async Task DeleteSideGameAsync(int golfOutingID, int golfOutingRoundID, long sideGameId)
        {
            // Deleting does not remove the entry from SideGameCache, so a stale cached response
            // for this id can remain until the server reports a change.
            await GetHttpRequestResult(async () => await SideGamesApi.DeleteSideGameAsync(golfOutingID, golfOutingRoundID, sideGameId));
        }

        public async Task<CasualPlaySideGameDetail> GetSideGameAsync(int golfOutingID, int golfOutingRoundID, long sideGameId)
        {
            return await GetHttpRequestResult(async () =>
             {
                 // The cache supplies the stored ETag for this id, so the server can answer "not
                 // modified" instead of resending an unchanged side game.
                 var response = await SideGameCache.GetApiResponse(sideGameId, async (eTag) =>
                 {
                     // The raw API variant is used so that the cache can read the response headers
                     // and status, not just the deserialized body.
                     return await SideGamesApi.GetSideGameRawAsync(golfOutingID, golfOutingRoundID, eTag, sideGameId, true);
                 });
                 // The return value is ignored; if no resource can be resolved, sideGame is left
                 // as its default and null is returned.
                 SideGameCache.TryGetResource(sideGameId, response, out var sideGame);
                 return sideGame;
             });
        }

        /// <summary>
        /// Lookups the side games asynchronous.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>Task&lt;IList&lt;CasualPlaySideGameSummary&gt;&gt;.</returns>
        public async Task<IList<CasualPlaySideGameSummary>> LookupSideGamesAsync(int golfOutingID, int golfOutingRoundID, LookupSideGamesByIdRequest request)
        {
            // Fetches summaries for the side game ids in the request in one call rather than one
            // call per id.
            return await GetHttpRequestResult(async () => await SideGamesApi.LookupSideGamesAsync(golfOutingID, golfOutingRoundID, request));
        }

        /// <summary>
        /// Gets the side game leaderboards asynchronous.
        /// </summary>
        /// <param name="golfOutingID">The golf outing identifier.</param>
        /// <param name="golfOutingRoundID">The golf outing round identifier.</param>
        /// <param name="sideGameId">The side game identifier.</param>
        /// <param name="stageOrder">The stage order.</param>
        /// <returns>Task&lt;IList&lt;IndividualLeaderBoardEntryBase&gt;&gt;.</returns>
        public async Task<IList<IndividualLeaderBoardEntryBase>> GetSideGameLeaderboardsAsync(int golfOutingID, int golfOutingRoundID, long sideGameId, long stageOrder)
        {
            // stageOrder selects which stage's leaderboard is returned; it is a long, matching
            // sideGameId.
            return await GetHttpRequestResult(async () => await SideGamesApi.GetSideGameLeaderboardsAsync(golfOutingID, golfOutingRoundID, sideGameId, stageOrder));
        }
    }
}
