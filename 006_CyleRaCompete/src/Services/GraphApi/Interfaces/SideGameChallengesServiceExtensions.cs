/*
 * Wraps two side-game challenge calls so callers can pass a whole Challenge. Its stakes are mapped
 * to request objects and sent to the service under the challenge's ID: one call accepts the stakes
 * by buying in, the other dismisses them.
 */
using System.Linq;
using System.Threading.Tasks;
using Golf.Abstractions.Models.Money;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.Challenges;

namespace CyleRa.Compete.Services.GraphApi.Interfaces
{
    public static class SideGameChallengesServiceExtensions
    {
        public static async Task AcceptSideGameChallengeStakesAsync(this ISideGameChallengesService challengesService, Challenge challenge, int golfOutingPlayerID = default)
        {
            // Each stake's buy-in amount is paired with the challenge's single currency to form a
            // Money value.
            var chalStakeBuyIns = challenge?.Stakes?.Select(x => new ChallengeStakeBuyIn()
            {
                ChallengeStakeId = x.ChallengeStakeId,
                BuyInAmount = new Money(challenge.Currency, x.BuyInAmount)
            }).ToList();

            var buyInStakesRequest = new BuyInChallengeStakesRequest()
            {
                ChallengeStakeBuyIns = chalStakeBuyIns
            };

            // Zero, the parameter's default, means no outing player, so the ID is left unset on
            // the request.
            if (golfOutingPlayerID != default)
            {
                buyInStakesRequest.GolfOutingPlayerId = golfOutingPlayerID;
            }

            await challengesService.CreateSideGameChallengeBuyInAsync(challenge.ChallengeId, buyInStakesRequest);
        }

        public static async Task DismissSideGameChallengeStakesAsync(this ISideGameChallengesService challengesService, Challenge challenge)
        {
            // Only stake IDs are sent, because dismissal carries no amounts.
            var chalStakeIDs = challenge?.Stakes?.Select(x => x.ChallengeStakeId).ToList();
            var dismissStakesRequest = new DismissChallengeStakesRequest
            {
                ChallengeStakeIds = chalStakeIDs
            };
            await challengesService.DismissSideGameChallengeStakesAsync(challenge.ChallengeId, dismissStakesRequest);
        }
    }
}
