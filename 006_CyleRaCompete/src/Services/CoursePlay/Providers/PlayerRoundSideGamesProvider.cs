/*
 * Supplies side games and leaderboards for a golf outing round passed in as a detail object,
 * building on the base round side games provider. Side games come from the outing service obtained
 * through the locator. They are looked up by the outing id of the round's first player round and
 * by the round's own id. Leaderboard lookups fill zero ids from the same round before delegating
 * to the base class.
 */
using CyleRa.Compete.Services.CoursePlay.Models;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfOuting;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.SideGame;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.Services.GraphApi.Interfaces.Scoring;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.Challenges;

namespace CyleRa.Compete.Services.CoursePlay.Providers
{
    public class PlayerRoundSideGamesProvider : BaseRoundSideGamesProvider
    {
        protected virtual GolfOutingRoundDetail OutingRound { get; }
        protected IPlayerRoundsService RoundsService { get; }

        public PlayerRoundSideGamesProvider(ISideGamesService sideGamesService, IPlayerRoundsService roundsService, GolfOutingRoundDetail outingRound)
            : base(sideGamesService)
        {
            OutingRound = outingRound ?? throw new System.ArgumentNullException(nameof(outingRound));
            RoundsService = roundsService ?? throw new System.ArgumentNullException(nameof(roundsService));
        }

        protected override async Task<IList<CasualPlaySideGameDetail>> GetSideGames()
        {
            if(OutingRound != null)
            {
                // The outing id is read from the first player round only, and a missing
                // GolfOutingId becomes 0.
                var golfOutingId = OutingRound.PlayerRounds.FirstOrDefault()!.GolfOutingId.GetValueOrDefault();

                var sideGames = await Locator.Get<IGolfOutingsService>().GetSideGames(golfOutingId, OutingRound.GolfOutingRoundId);
                return sideGames.Items!.ToList();
            }

            return null;
        }

        protected override void InitializeUsesHandicapScoring()
        {
            // For example, a HandicapPercentage of 80 enables handicap scoring, while a null or 0
            // percentage leaves it off.
            UsesHandicapScoring = (OutingRound?.HandicapPercentage ?? 0) > 0;
        }

        protected override async Task<GameStage> GetGameLeaderBoard(int outingID, int outingRoundID, CasualPlaySideGameDetail sideGame, CasualPlaySideGameStage gameStage)
        {
            // A zero id means the caller gave none. For example, outingID 0 with a first player
            // round in outing 12 becomes 12, and if no id is found, 0 is passed on.
            outingID = outingID == 0 ? OutingRound?.PlayerRounds?.FirstOrDefault()?.GolfOutingId ?? 0 : outingID;
            outingRoundID = outingRoundID == 0 ? OutingRound?.GolfOutingRoundId ?? 0 : outingRoundID;

            var gameLeaderBoards = await base.GetGameLeaderBoard(outingID, outingRoundID, sideGame, gameStage);

            if (gameLeaderBoards != null)
            {
                // Whatever status the base returned, a leaderboard with a challenge status is
                // reported as play completed, and a null status stays null.
                if (gameLeaderBoards.ChallengeStatus != null)
                    gameLeaderBoards.ChallengeStatus = ChallengeStatus.PlayCompleted;
            }

            return gameLeaderBoards;
        }
    }
}
