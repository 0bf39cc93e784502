/*
 * Builds a RoundContext either from a fresh setup service or by resuming an existing player round
 * from its ids and an optional competition id.
 */
using System.Threading.Tasks;

using CyleRa.Compete.Services.ScoringEngine.Models;

namespace CyleRa.Compete.Services.ScoringEngine.Interfaces
{
    public interface IRoundStartService
    {
        Task<RoundContext> CreateNewRound(IRoundSetupService roundSetupService);

        Task<RoundContext> ResumeExistingRound(int playerRoundId, int outingID, int outingRoundID,
            int? competitionId);
    }
}
