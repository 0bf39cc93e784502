using Golf.Abstractions.Paging;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition.LeaderBoard;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.SideGame;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace CyleRa.Compete.Services.GraphApi.Interfaces
{
    /// <summary>
    /// Every side game call is scoped to both golfOutingID and golfOutingRoundID, while sideGameId
    /// is a long rather than an int, so narrowing it to int would fail once ids pass int.MaxValue.
    /// GetSideGameTemplatesAsync filters templates by golfCourseId, and leaving gameFormats null
    /// sends no format filter at all. LookupSideGamesAsync fetches summaries for several side games
    /// in one call, with the ids carried in the request body rather than the route.
    /// GetSideGameLeaderboardsAsync needs a stageOrder, which suggests one leaderboard per stage of
    /// a game, and unlike the competition leaderboard it returns an unpaged list.
    /// </summary>
    public interface ISideGamesService
    {
        /// <summary>
        /// Gets a list of side game templates available to a golfer playing a combo game
        /// </summary>
        /// <param name="golfOutingID">required</param>
        /// <param name="golfOutingRoundID">required</param>
        /// <param name="page">required</param>
        /// <param name="recordsPerPage">required</param>
        /// <param name="golfCourseId">required</param>
        /// <param name="gameFormats"></param>
        Task<PagingResult<SideGameTemplateSummary>> GetSideGameTemplatesAsync(
                int golfOutingID,
                int golfOutingRoundID,
                int page,
                int recordsPerPage,
                int golfCourseId,
                GameFormat[] gameFormats = null
            );

        /// <summary>
        /// Creates a new Side Game
        /// </summary>
        /// <param name="golfOutingID">required</param>
        /// <param name="golfOutingRoundID">required</param>
        /// <param name="request"></param>
        Task<CasualPlaySideGameDetail> CreateSideGameAsync(int golfOutingID, int golfOutingRoundID, CreateSideGameFromTemplateRequest request);

        /// <summary>
        /// Deletes a Side Game
        /// </summary>
        /// <param name="golfOutingID">required</param>
        /// <param name="golfOutingRoundID">required</param>
        /// <param name="sideGameId">required</param>
        Task DeleteSideGameAsync(int golfOutingID, int golfOutingRoundID, long sideGameId);

        /// <summary>
        /// Gets Side Game detail
        /// </summary>
        /// <param name="golfOutingID">required</param>
        /// <param name="golfOutingRoundID">required</param>
        /// <param name="sideGameId">required</param>
        Task<CasualPlaySideGameDetail> GetSideGameAsync(int golfOutingID, int golfOutingRoundID, long sideGameId);

        /// <summary>
        /// Retrieves summaries for a set of side games
        /// </summary>
        /// <param name="golfOutingID">required</param>
        /// <param name="golfOutingRoundID">required</param>
        /// <param name="request">required</param>
        Task<IList<CasualPlaySideGameSummary>> LookupSideGamesAsync(int golfOutingID, int golfOutingRoundID, LookupSideGamesByIdRequest request);

        /// <summary>
        /// Get leaderboards for side game instance
        /// </summary>
        /// <param name="golfOutingID">required</param>
        /// <param name="golfOutingRoundID">required</param>
        /// <param name="sideGameId">required</param>
        /// <param name="stageOrder">required</param>
        Task<IList<IndividualLeaderBoardEntryBase>> GetSideGameLeaderboardsAsync(int golfOutingID, int golfOutingRoundID, long sideGameId, long stageOrder);
    }
}
