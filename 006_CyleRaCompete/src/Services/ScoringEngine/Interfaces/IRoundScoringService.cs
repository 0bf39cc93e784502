/*
 * Contract for the lifecycle of a scored round: start it from a setup service or resume it by ids,
 * then update it, score holes, and end it. Events report start, end, round and score updates, and
 * finalization with the outing round detail.
 */
using System;
using System.Threading.Tasks;

using CyleRa.Compete.Services.GraphApi.Models;
using CyleRa.Compete.Services.ScoringEngine.Models;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfOuting;

namespace CyleRa.Compete.Services.ScoringEngine.Interfaces
{
    public interface IRoundScoringService
    {
        event EventHandler RoundStarted;
        event EventHandler RoundEnded;
        event EventHandler RoundUpdated;
        event EventHandler ScoreUpdated;

        event EventHandler<GolfOutingRoundDetail> RoundFinalized;

        Task<bool> IsScoringRound();

        /// <summary>
        /// forceFetch defaults to false; the refresh can also be scheduled in a synchronous or an
        /// awaitable form, both taking a force flag.
        /// </summary>
        Task<RoundGame> GetRoundGame(bool forceFetch = false);
        Task UpdateCachedRoundGame(RoundGame roundGame);
        void ResetRoundGame();

        void ScheduleRoundGameRefresh(bool force);
        Task ScheduleRoundGameRefreshAsync(bool force);

        Task StartPlayerRound(IRoundSetupService roundSetupService, bool ignoreExistingRound = false);
        Task ResumePlayerRound(int playerRoundId, int outingID, int outingRoundID,
            int? competitionId);

        /// <summary>
        /// Takes a saveRound flag and returns a GolfOutingRoundDetail, the same type the
        /// RoundFinalized event carries.
        /// </summary>
        Task<GolfOutingRoundDetail> EndPlayerRound(bool saveRound);

        Task UpdatePlayerRound(UpdatePlayerRound updateRequest);

        Task RemoveGuestPlayerRound(int playerRoundId, int sharedScorecardId);

        Task UpdateRoundScore(HoleScoreRequests holeScoreRequests);

        Task UpdateSharedScorecardId(int sharedScorecardId);
    }
}
