/*
 * Feeds the base scorecard provider from an outing round that has already been loaded, instead of
 * fetching the rounds itself. The constructor picks the main player round, and the overrides hand
 * it and the outing's rounds to the base class, which builds the scorecard. Player round edits go
 * through the rounds service, tagged with the optional competition's ID. UpdateRoundDataAsync
 * replaces both rounds with those from the round scoring service's current round game.
 */
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.Services.CoursePlay.Interfaces;
using CyleRa.Compete.Services.CoursePlay.Models;
using CyleRa.Compete.Services.CoursePlay.Util;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Compete.Services.ScoringEngine.Interfaces;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfOuting;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace CyleRa.Compete.Services.CoursePlay.Providers
{
    public class PlayerRoundScorecardProvider : BasePlayerRoundScorecardProvider
    {
        /// <summary>
        /// Settable so UpdateRoundDataAsync can swap in refreshed rounds, which every override then
        /// reads.
        /// </summary>
        protected virtual PlayerRoundDetail PlayerRound { get; set; }
        protected virtual GolfOutingRoundDetail OutingRound { get; set; }

        protected CompetitionSummary Competition { get; }
        protected IPlayerRoundsService RoundsService { get; }

        public PlayerRoundScorecardProvider(IPlayerRoundsService roundsService,
                                            GolfOutingRoundDetail outingRound,
                                            Guid playerCustomerID,
                                            CompetitionSummary competition = null)
        {
            // Assign Dependancy
            RoundsService = roundsService ?? throw new ArgumentNullException(nameof(roundsService));
            // The main round is the one whose PlayerCustomerId equals playerCustomerID, or else
            // the outing's first round; a null or empty PlayerRounds list makes construction throw
            // ArgumentNullException.
            OutingRound = outingRound ?? throw new ArgumentNullException(nameof(outingRound));

            // Fetch the 'main' PlayerRound Object
            PlayerRound = outingRound.PlayerRounds?.FirstOrDefault(x => x.PlayerCustomerId == playerCustomerID) ??
                          outingRound.PlayerRounds?.FirstOrDefault() ??
                          throw new ArgumentNullException(nameof(outingRound.PlayerRounds));

            // Competition is optional
            Competition = competition;
        }

        protected override Task<PlayerRoundDetail> GetMainPlayerRound() => Task.FromResult(PlayerRound);

        protected override GolfOutingRoundDetail GetOutingRoundDetail() => OutingRound;

        /// <summary>
        /// A null customer ID never matches, so a group whose rounds all lack IDs is not taken as
        /// the main player's group.
        /// </summary>
        protected override bool IsMainScorecardGroup(IList<PlayerRoundDetail> group) => group.Any(x => x.PlayerCustomerId == PlayerRound?.PlayerCustomerId && x.PlayerCustomerId != null);

        protected override async Task<IList<PlayerRoundDetail>> GetAllPlayerRounds() => await Task.FromResult(OutingRound.PlayerRounds);

        public override async Task<RoundScorecard> GetRoundScorecard(bool fetchFromCache = false)
        {
            // The caller's fetchFromCache is not passed on: the base is always asked with false.
            // When a competition was supplied, its game format sets the scoring format.
            var result = await base.GetRoundScorecard(false);
            if (result != null && Competition != null)
                result.ScoringFormat = Competition.GameFormat.GetScoringFormat();

            return result;
        }

        /// <summary>
        /// The competition ID is null when no competition was supplied.
        /// </summary>
        public override async Task UpdatePlayerRoundAsync(int playerRoundId, EditPlayerRoundRequest request) =>
            await RoundsService.UpdatePlayerRoundAsync(playerRoundId, request, Competition?.CompetitionId);

        public override async Task UpdateRoundDataAsync()
        {
            // Refresh the data
            var roundGame = await Locator.Get<IRoundScoringService>().GetRoundGame(forceFetch: false);

            // Both rounds are replaced together, while Competition stays as it was; the new player
            // round is not matched again against the constructor's customer ID.
            OutingRound = roundGame.GolfOutingRound;
            PlayerRound = roundGame.PlayerRound;
        }
    }
}
