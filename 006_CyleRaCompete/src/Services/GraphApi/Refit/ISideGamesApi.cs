/*
 * Declares a Refit client for side games within one golf outing round: templates, create, delete,
 * fetch, lookup by ids and per-stage leaderboards. Every route begins with the outing id and the
 * round id, and every method carries CustomerTokenHeader. The detail fetch comes in two forms: a
 * typed one, and a raw one that sends an ETag so the caller can handle the HTTP response itself.
 */
using CyleRa.Compete.Services.GraphApi.Refit.Scoring;
using Golf.Abstractions;
using Golf.Abstractions.Paging;
using CyleRa.Mobile.Services.MessageHandler.Refit;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition.LeaderBoard;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.SideGame;
using Refit;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace CyleRa.Compete.Services.GraphApi.Refit
{
    public interface ISideGamesApi
    {
        /// <summary>
        /// The outing and round ids fill the route by parameter name. The paging values,
        /// golfCourseId and the optional gameFormats array become query values, and gameFormats
        /// defaults to null.
        /// </summary>
        [Get("/api/v2/golfOuting/{golfOutingID}/rounds/{golfOutingRoundID}/sideGames/templates")]
        [CustomerTokenHeader]
        Task<ResponseWrapper<PagingResult<SideGameTemplateSummary>>> GetSideGamesTemplateAsync(int golfOutingID, int golfOutingRoundID, [AliasAs("page")] int page, [AliasAs("recordsPerPage")] int recordsPerPage, [AliasAs("golfCourseId")] int golfCourseId, [AliasAs("gameFormat")] int[] gameFormats = null);

        [Post("/api/v2/golfOuting/{golfOutingID}/rounds/{golfOutingRoundID}/sideGames")]
        [CustomerTokenHeader]
        Task<ResponseWrapper<CasualPlaySideGameDetail>> CreateSideGameAsync(int golfOutingID, int golfOutingRoundID, [Body] CreateSideGameFromTemplateRequest request);

        /// <summary>
        /// Side game ids are long here, while outing and round ids are int.
        /// </summary>
        [Delete("/api/v2/golfOuting/{golfOutingID}/rounds/{golfOutingRoundID}/sideGames/{sideGameId}")]
        [CustomerTokenHeader]
        Task<EmptyResponse> DeleteSideGameAsync(int golfOutingID, int golfOutingRoundID, [AliasAs("sideGameId")] long sideGameId);

        /// <summary>
        /// The query string is written into the route template, so includeChallengeResults and
        /// excludeGuests are always sent, with default values true and false.
        /// </summary>
        [Get("/api/v2/golfOuting/{golfOutingID}/rounds/{golfOutingRoundID}/sideGames/{sideGameId}?includeChallengeResults={includeChallengeResults}&excludeGuests={excludeGuests}")]
        [CustomerTokenHeader]
        Task<ResponseWrapper<CasualPlaySideGameDetail>> GetSideGameAsync(int golfOutingID, int golfOutingRoundID, [AliasAs("sideGameId")] long sideGameId, [AliasAs("includeChallengeResults")] bool includeChallengeResults = true, [AliasAs("excludeGuests")] bool excludeGuests = false);

        /// <summary>
        /// The lookup uses POST so that the requested ids can travel in the body.
        /// </summary>
        [Post("/api/v2/golfOuting/{golfOutingID}/rounds/{golfOutingRoundID}/sideGames/lookup")]
        [CustomerTokenHeader]
        Task<ResponseWrapper<IList<CasualPlaySideGameSummary>>> LookupSideGamesAsync(int golfOutingID, int golfOutingRoundID, [Body] LookupSideGamesByIdRequest request);

        /// <summary>
        /// The leaderboard for one stage of a side game is chosen by stageOrder, and results are
        /// returned as individual entries.
        /// </summary>
        [Get("/api/v2/golfOuting/{golfOutingID}/rounds/{golfOutingRoundID}/sideGames/{sideGameId}/stages/{stageOrder}")]
        [CustomerTokenHeader]
        Task<ResponseWrapper<IList<IndividualLeaderBoardEntryBase>>> GetSideGameLeaderboardsAsync(int golfOutingID, int golfOutingRoundID, [AliasAs("sideGameId")] long sideGameId, [AliasAs("stageOrder")] long stageOrder);

        /// <summary>
        /// Same route as GetSideGameAsync, but the eTagValue is sent as If-None-Match. Because the
        /// method returns the raw HttpResponseMessage, Refit hands back the response whatever its
        /// status, and the caller reads the status, headers and body itself.
        /// </summary>
        [Get("/api/v2/golfOuting/{golfOutingID}/rounds/{golfOutingRoundID}/sideGames/{sideGameId}?includeChallengeResults={includeChallengeResults}&excludeGuests={excludeGuests}")]
        [CustomerTokenHeader]
        Task<System.Net.Http.HttpResponseMessage> GetSideGameRawAsync(int golfOutingID, int golfOutingRoundID, [Header("If-None-Match")] string eTagValue, [AliasAs("sideGameId")] long sideGameId, [AliasAs("includeChallengeResults")] bool includeChallengeResults = true, [AliasAs("excludeGuests")] bool excludeGuests = false);
    }
}
