using Golf.Abstractions;
using Golf.Abstractions.Paging;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.GolfOuting;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfOuting;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.SideGame;
using Refit;
using Shared.Services.GraphApi.Refit.Scoring;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace CyleRa.Compete.Services.GraphApi.Interfaces.Scoring
{
    public interface IGolfOutingsService
    {
        /// <summary>
        /// Creates a new golf outing
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        Task<GolfOutingDetail> CreateGolfOutingAsync(CreateGolfOutingRequest request);

        /// <summary>
        ///  Retrieve the details for a specific golf outing
        /// </summary>
        /// <param name="golfOutingId">required</param>
        Task<GolfOutingDetail> GetGolfOutingAsync(int golfOutingId);

        /// <summary>
        /// Gets the Golf Outing Players
        /// </summary>
        /// <param name="golfOutingId">required</param>
        /// <param name="page"></param>
        /// <param name="recordsPerPage"></param>
        /// <returns></returns>
        Task<PagingResult<GolfOutingPlayer>> GetGolfOutingPlayersAsync(int golfOutingId, int page, int recordsPerPage);

        /// <summary>
        /// Gets the Golf Outing Player for the authorized customer
        /// </summary>
        /// <param name="golfOutingId"></param>
        /// <returns></returns>
        Task<GolfOutingPlayer> GetCurrentUser(int golfOutingId);

        /// <summary>
        /// Adds a player to an existing golf outing
        /// </summary>
        /// <param name="golfOutingId"></param>
        /// <param name="request"></param>
        /// <returns></returns>
        Task<GolfOutingPlayer> AddPlayersToGolfOutingAsync(int golfOutingId, AddGolfOutingPlayerRequest request);

        /// <summary>
        /// Updates a golf outing player
        /// </summary>
        /// <param name="golfOutingId"></param>
        /// <param name="playerId"></param>
        /// <param name="request"></param>
        /// <returns></returns>
        Task<GolfOutingPlayer> UpdateGolfer(int golfOutingId, int playerId, EditGolfOutingPlayerRequest request);

        /// <summary>
        /// Removes a player from a golf outing
        /// </summary>
        /// <param name="golfOutingId"></param>
        /// <param name="playerId"></param>
        /// <returns></returns>
        Task<GolfOutingPlayer> RemovePlayerFromGolfOutingAsync(int golfOutingId, int playerId);

        /// <summary>
        /// Gets a paged list of golf outing rounds for a given golf outing
        /// </summary>
        /// <param name="golfOutingId"></param>
        /// <returns></returns>
        Task<PagingResult<GolfOutingRoundSummary>> GetGolfOutingRounds(int golfOutingId);

        /// <summary>
        /// Creates a new golf outing round
        /// </summary>
        /// <param name="golfOutingId"></param>
        /// <param name="request"></param>
        /// <returns></returns>
        Task<GolfOutingRoundDetail> CreateGolfOutingRound(int golfOutingId, [Body] CreateGolfOutingRoundRequest request);

        /// <summary>
        /// Gets the golf outing round specified by ID
        /// </summary>
        /// <param name="golfOutingId"></param>
        /// <param name="golfOutingRoundId"></param>
        /// <returns></returns>
        Task<GolfOutingRoundDetail> GetGolfOutingRound(int golfOutingId, int golfOutingRoundId);

        /// <summary>
        /// Creates a tee group in a golf outing round
        /// </summary>
        /// <param name="golfOutingId"></param>
        /// <param name="golfOutingRoundId"></param>
        /// <param name="request"></param>
        /// <returns></returns>
        Task<GolfOutingRoundTeeGroup> CreateTeeGroup(int golfOutingId, int golfOutingRoundId, [Body] CreateGolfOutingRoundTeeGroupRequest request);

        /// <summary>
        /// Removes a tee group from a golf outing round.  This only works if the group has no scores or assigned players.
        /// </summary>
        /// <param name="golfOutingId"></param>
        /// <param name="golfOutingRoundId"></param>
        /// <param name="teeGroupId"></param>
        /// <returns></returns>
        Task RemoveTeeGroup(int golfOutingId, int golfOutingRoundId, int teeGroupId);

        /// <summary>
        /// Updates AM / PM details of a tee group
        /// </summary>
        /// <param name="golfOutingId"></param>
        /// <param name="golfOutingRoundId"></param>
        /// <param name="teeGroupId"></param>
        /// <param name="request"></param>
        /// <returns></returns>
        Task UpdateTeeGroup(int golfOutingId, int golfOutingRoundId, int teeGroupId, UpdateTeeGroupRequest request);


        /// <summary>
        /// Assigns golf outing players to golf course tee groups for a given round
        /// </summary>
        /// <param name="golfOutingId"></param>
        /// <param name="golfOutingRoundId"></param>
        /// <param name="request"></param>
        /// <returns></returns>
        Task AssignPlayersToTeeGroup(int golfOutingId, int golfOutingRoundId, [Body] AssignPlayersToTeeGroupsRequest request);

        /// <summary>
        /// Retrieve all the tee groups for a golf outing round
        /// </summary>
        /// <param name="golfOutingId"></param>
        /// <param name="golfOutingRoundId"></param>
        /// <returns></returns>
        Task<IList<GolfOutingRoundTeeGroup>> GetTeeGroups(int golfOutingId, int golfOutingRoundId);

        /// <summary>
        /// Creates a new player round for a specific player and golf outing round
        /// </summary>
        /// <param name="golfOutingId"></param>
        /// <param name="golfOutingRoundId"></param>
        /// <param name="playerId"></param>
        /// <param name="request"></param>
        /// <returns></returns>
        Task<PlayerRoundDetail> CreatePlayerRoundDetail(int golfOutingId, int golfOutingRoundId, int playerId, 
            [Body] CreatePlayerRoundRequest request);

        /// <summary>
        /// Retrieves a list of side games associated with a golf outing
        /// </summary>
        /// <param name="golfOutingID"></param>
        /// <param name="golfOutingRoundID"></param>
        Task<PagingResult<CasualPlaySideGameDetail>> GetSideGames(int golfOutingID, int golfOutingRoundID);

        /// <summary>
        /// Accepts an invite
        /// </summary>
        /// <param name="golfOutingID">required</param>
        Task<EmptyResponse> AcceptOutingInvite(int golfOutingID);

        /// <summary>
        /// Creates a new Side Game
        /// </summary>
        /// <param name="golfOutingID">required</param>
        /// <param name="golfOutingRoundID">required</param>
        /// <param name="request"></param>
        Task<CasualPlaySideGameDetail> CreateSideGame(int golfOutingID, int golfOutingRoundID, CreateSideGameFromTemplateRequest request);

        /// <summary>
        /// Updates Golf Outing Settings
        /// </summary>
        /// <param name="golfOutingId">required</param>
        /// <param name="request">required</param>
        Task<GolfOutingDetail> UpdateOuting(int golfOutingId, [Body] EditGolfOutingRequest request);
    }
}
