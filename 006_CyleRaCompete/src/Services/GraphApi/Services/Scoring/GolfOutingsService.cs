/*
 * Forwards golf outing, round, tee group, player round and side game operations to the injected
 * IGolfOutingsApi client, wrapping each call in GetHttpRequestResult inherited from
 * BaseGraphService. No state besides the client reference is kept between calls, so the methods
 * carry no required call order. Two methods do more than forward: GetGolfOutingRound relabels the
 * returned tee time as UTC, and UpdateOuting replaces a null join code with an empty string on the
 * caller's request before sending it.
 */
using Golf.Abstractions;
using Golf.Abstractions.Paging;
using CyleRa.Compete.Services.GraphApi.Interfaces.Scoring;
using CyleRa.Compete.Services.GraphApi.Refit.Scoring;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.GolfOuting;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfOuting;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.SideGame;
using Refit;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace CyleRa.Compete.Services.GraphApi.Services.Scoring
{
    public class GolfOutingsService : BaseGraphService, IGolfOutingsService
    {
        /// <summary>
        /// Protected and settable, so a derived class can swap the client; each lambda reads this
        /// property when it is invoked, not when the service is built.
        /// </summary>
        protected IGolfOutingsApi GolfOutingsApi { get; set; }

        /// <summary>
        /// The client is stored without a null check, so a null client only fails once a method's
        /// delegate runs.
        /// </summary>
        public GolfOutingsService(IGolfOutingsApi golfOutingsApi)
        {
            GolfOutingsApi = golfOutingsApi;
        }

        /// <summary>
        /// Every method passes a lambda rather than a started task, so the request is only sent
        /// when GetHttpRequestResult invokes the delegate.
        /// </summary>
        public async Task<GolfOutingDetail> CreateGolfOutingAsync(CreateGolfOutingRequest request)
        {
            return await GetHttpRequestResult(async () => await GolfOutingsApi.CreateGolfOutingAsync(request));
        }

        public async Task<GolfOutingDetail> GetGolfOutingAsync(int golfOutingId)
        {
            return await GetHttpRequestResult(async () => await GolfOutingsApi.GetGolfOutingAsync(golfOutingId));
        }

        /// <summary>
        /// page and recordsPerPage are forwarded unchanged, with no range check here.
        /// </summary>
        public async Task<PagingResult<GolfOutingPlayer>> GetGolfOutingPlayersAsync(int golfOutingId, int page, int recordsPerPage)
        {
            return await GetHttpRequestResult(async () => await GolfOutingsApi.GetGolfOutingPlayersAsync(golfOutingId, page, recordsPerPage));
        }

        public async Task<GolfOutingPlayer> AddPlayersToGolfOutingAsync(int golfOutingId, AddGolfOutingPlayerRequest request)
        {
            return await GetHttpRequestResult(async () => await GolfOutingsApi.AddPlayersToGolfOutingAsync(golfOutingId, request));
        }

        public async Task<GolfOutingPlayer> RemovePlayerFromGolfOutingAsync(int golfOutingId, int playerId)
        {
            return await GetHttpRequestResult(async () => await GolfOutingsApi.RemovePlayerFromGolfOutingAsync(golfOutingId, playerId));
        }

        /// <summary>
        /// No paging arguments are sent, even though a PagingResult comes back.
        /// </summary>
        public async Task<PagingResult<GolfOutingRoundSummary>> GetGolfOutingRounds(int golfOutingId)
        {
            return await GetHttpRequestResult(async () => await GolfOutingsApi.GetGolfOutingRounds(golfOutingId));
        }

        public async Task<GolfOutingRoundDetail> CreateGolfOutingRound(int golfOutingId, [Body] CreateGolfOutingRoundRequest request)
        {
            return await GetHttpRequestResult(async () => await GolfOutingsApi.CreateGolfOutingRound(golfOutingId, request));
        }

        /// <summary>
        /// Unlike the other getters, this one post-processes the result before returning it.
        /// </summary>
        public async Task<GolfOutingRoundDetail> GetGolfOutingRound(int golfOutingId, int golfOutingRoundId)
        {
            var result = await GetHttpRequestResult(async () => await GolfOutingsApi.GetGolfOutingRound(golfOutingId, golfOutingRoundId));

            // Tee Time Kind should always be Utc. After serialization its Kind can be 'Unspecified'.  Indicating tee time is specific to the course and
            // not a time in itself.  However, it is a time.
            if (result != null && result.TeeTimeUtc.Kind != System.DateTimeKind.Utc)
            {
                // The tick count is kept, so the clock value does not move: a 09:00 Unspecified
                // time becomes 09:00 Utc, whereas ToUniversalTime would shift it by the machine's
                // local offset.
                result.TeeTimeUtc = new System.DateTime(result.TeeTimeUtc.Ticks, System.DateTimeKind.Utc);
            }

            // A null result passes through untouched, because the check above skips it.
            return result;
        }

        public async Task<GolfOutingRoundTeeGroup> CreateTeeGroup(int golfOutingId, int golfOutingRoundId, [Body] CreateGolfOutingRoundTeeGroupRequest request)
        {
            return await GetHttpRequestResult(async () => await GolfOutingsApi.CreateTeeGroup(golfOutingId, golfOutingRoundId, request));
        }

        /// <summary>
        /// The wrapper's result is awaited and discarded, so callers get no response data, only
        /// completion.
        /// </summary>
        public async Task RemoveTeeGroup(int golfOutingId, int golfOutingRoundId, int teeGroupId)
        {
            await GetHttpRequestResult(async () => await GolfOutingsApi.RemoveTeeGroup(golfOutingId, golfOutingRoundId, teeGroupId));
        }

        /// <summary>
        /// This request type comes from the Shared namespace, not from the Abstractions contracts
        /// used by the other tee group calls.
        /// </summary>
        public async Task UpdateTeeGroup(int golfOutingId, int golfOutingRoundId, int teeGroupId, Shared.Services.GraphApi.Refit.Scoring.UpdateTeeGroupRequest request)
        {
            await GetHttpRequestResult(async () => await GolfOutingsApi.UpdateTeeGroup(golfOutingId, golfOutingRoundId, teeGroupId, request));
        }

        /// <summary>
        /// As with the other void calls, the wrapper's result is discarded after awaiting.
        /// </summary>
        public async Task AssignPlayersToTeeGroup(int golfOutingId, int golfOutingRoundId, [Body] AssignPlayersToTeeGroupsRequest request)
        {
            await GetHttpRequestResult(async () => await GolfOutingsApi.AssignPlayersToTeeGroup(golfOutingId, golfOutingRoundId, request));
        }

        public async Task<IList<GolfOutingRoundTeeGroup>> GetTeeGroups(int golfOutingId, int golfOutingRoundId)
        {
            return await GetHttpRequestResult(async () => await GolfOutingsApi.GetTeeGroups(golfOutingId, golfOutingRoundId));
        }

        /// <summary>
        /// All three ids are sent as given, and nothing here checks that the player belongs to the
        /// outing or round.
        /// </summary>
        public async Task<PlayerRoundDetail> CreatePlayerRoundDetail(int golfOutingId, int golfOutingRoundId, int playerId, CreatePlayerRoundRequest request)
        {
            return await GetHttpRequestResult(async () => await GolfOutingsApi.CreatePlayerRoundDetail(golfOutingId, golfOutingRoundId, playerId, request));
        }

        public async Task<PagingResult<CasualPlaySideGameDetail>> GetSideGames(int golfOutingID, int golfOutingRoundID)
        {
            return await GetHttpRequestResult(async () => await GolfOutingsApi.GetSideGames(golfOutingID, golfOutingRoundID));
        }

        /// <summary>
        /// The EmptyResponse from the wrapper is returned to the caller rather than discarded,
        /// unlike the Task-only methods.
        /// </summary>
        public async Task<EmptyResponse> AcceptOutingInvite(int golfOutingID)
        {
            return await GetHttpRequestResult(async () => await GolfOutingsApi.AcceptOutingInvite(golfOutingID));
        }

        public async Task<CasualPlaySideGameDetail> CreateSideGame(int golfOutingID, int golfOutingRoundID, CreateSideGameFromTemplateRequest request)
        {
            return await GetHttpRequestResult(async () => await GolfOutingsApi.CreateSideGame(golfOutingID, golfOutingRoundID, request));
        }

        /// <summary>
        /// Only the outing id is sent; which player counts as current is not chosen here.
        /// </summary>
        public async Task<GolfOutingPlayer> GetCurrentUser(int golfOutingId)
        {
            return await GetHttpRequestResult(async () => await GolfOutingsApi.GetCurrentUser(golfOutingId));
        }

        public async Task<GolfOutingPlayer> UpdateGolfer(int golfOutingId, int playerId, EditGolfOutingPlayerRequest request)
        {
            return await GetHttpRequestResult(async () => await GolfOutingsApi.UpdateGolfer(golfOutingId, playerId, request));
        }

        /// <summary>
        /// request must not be null, since JoinCode is read before any call is made.
        /// </summary>
        public async Task<GolfOutingDetail> UpdateOuting(int golfOutingId, [Body] EditGolfOutingRequest request)
        {
            // Only null is replaced; a code that is already empty or set is sent as is.
            if (request.JoinCode == null)
            {
                // The empty string is written onto the caller's own object, so after this method
                // the caller sees JoinCode as empty rather than null.
                request.JoinCode = string.Empty;
            }

            return await GetHttpRequestResult(async () => await GolfOutingsApi.UpdateOuting(golfOutingId, request));
        }
    }
}
