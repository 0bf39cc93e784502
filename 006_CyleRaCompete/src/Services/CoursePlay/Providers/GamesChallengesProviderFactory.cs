/*
 * Chooses a side-game provider from the kind of input: a RoundGame gets a
 * RoundGameSideGamesProvider and an outing round detail gets a PlayerRoundSideGamesProvider.
 * Services are looked up from Locator each time a provider is created rather than being held by
 * the factory.
 */
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.Services.CoursePlay.Interfaces;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Compete.Services.ScoringEngine.Interfaces;
using CyleRa.Compete.Services.ScoringEngine.Models;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfOuting;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.SideGame;
using Unity;

namespace CyleRa.Compete.Services.CoursePlay.Providers
{
    public static class GamesChallengesProviderFactory
    {
        static ISideGamesService SideGamesService => Locator.Get<ISideGamesService>();
        static IPlayerRoundsService PlayerRoundsService => Locator.Get<IPlayerRoundsService>();

        public static IGamesChallengesProvider Create(RoundGame roundGame)
        {
            return new RoundGameSideGamesProvider(SideGamesService, roundGame);
        }

        public static IGamesChallengesProvider Create(GolfOutingRoundDetail outingRound)
        {
            return new PlayerRoundSideGamesProvider(SideGamesService, PlayerRoundsService, outingRound);
        }
    }
}
