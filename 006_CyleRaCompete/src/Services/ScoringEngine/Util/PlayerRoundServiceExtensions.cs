/*
 * Builds a PlayerRounds collection for one player through three chained overloads. An id is
 * fetched as a detail, the detail is converted to a PlayerRound, and the last overload does the
 * work. The collection always starts with the player's own round. When group scoring is known to
 * be on, it also gains every other round of the same golf outing round.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.Services.CoursePlay.Models;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Compete.Services.GraphApi.Interfaces.Scoring;
using CyleRa.Compete.Services.GraphApi.Models;
using CyleRa.Compete.Services.GraphApi.Util;
using CyleRa.Compete.Services.ScoringEngine.Models;
using CyleRa.Compete.Services.ScoringEngine.Util;
using CyleRa.Compete.Util;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfOuting;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound;

namespace CyleRa.Compete.Services.ScoringEngine.Util;

public static class PlayerRoundServiceExtensions
{

	/// <summary>The caller provides an `id`, service will look up detail by the Round's id</summary>
	public static async Task<PlayerRounds> GetPlayerRoundsAsync(this IPlayerRoundsService roundsService, int playerRoundId, int? competitionId = null)
	{
        // The id and the competition id both go to the service, and the result feeds the
        // PlayerRoundDetail overload below. A lookup that finds nothing becomes an
        // ArgumentException instead of an empty collection.
        var playerRound = await roundsService?.GetPlayerRoundDetailAsync(playerRoundId, competitionId, 1);
        if (playerRound is null)
          throw new ArgumentException("`playerRoundId` does not correspond to a valid player round");

        return await roundsService?.GetPlayerRoundsAsync(playerRound);
	}

	/// <summary>The Round results already have the full detail.</summary>
	/// <remarks>It's strange that this method isn't async, but have to assume there's a reason.</remarks>
	public static Task<PlayerRounds> GetPlayerRoundsAsync(this IPlayerRoundsService roundsService, PlayerRoundDetail playerRoundDetail)
	{
        // This returns the same instance when the detail is already a PlayerRound; otherwise it
        // returns a JSON copy.
        var playerRound = PlayerRoundFactory.Create(playerRoundDetail);

        return roundsService?.GetPlayerRoundsAsync(playerRound);
	}

  /// <summary>This task looks up the players entire `golfOutingRound` by ID.</summary>
  public static async Task<PlayerRounds> GetPlayerRoundsAsync(this IPlayerRoundsService roundsService, PlayerRound playerRound)
  {
	if (playerRound is null)
	  throw new ArgumentNullException(nameof(playerRound));

	// The requested player's round is seeded first, so it is present even when no group lookup
	// happens.
	var playerRounds = new PlayerRounds(playerRound);

	// Whether play is grouped comes from the current round game held by IRoundGameManager, not
	// from this playerRound. A null result means no golf outing round is loaded, and it is treated
	// the same as false.
	var inGroup = playerRound.IsGroupScoring();
	// All three conditions must hold before the outing is queried: grouping is explicitly true,
	// the round has outing info, and the locator yields a golf outings service. Otherwise the
	// single-round collection is returned.
	if (inGroup.HasValue && inGroup.Value
	  && playerRound.GolfOutingInfo != null
      && Locator.Get<IGolfOutingsService>() is IGolfOutingsService golfOutingService)
	{
		GolfOutingRoundDetail result = await golfOutingService.GetGolfOutingRound(playerRound.GolfOutingInfo.GolfOutingId, playerRound.GolfOutingInfo.GolfOutingRoundId);			
		// The player's own round is filtered out because it was already seeded by the constructor.
		// A null result or a null list leaves protoPlayerRounds null.
		List<PlayerRound> protoPlayerRounds = result?.PlayerRounds?.Where(x => x.PlayerRoundId != playerRound.PlayerRoundId)
			?.AsPlayerRounds()?.ToList();
		playerRounds.InsertOrUpdate(protoPlayerRounds);
	}

	return playerRounds;
}

}
