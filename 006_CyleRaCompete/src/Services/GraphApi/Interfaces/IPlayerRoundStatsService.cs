/*
 * Fetches summary statistics over the golfer's recent holes; numberOfHoles sets how far back to
 * look, and the answer comes as one GetPlayerRoundStatsSummaryResponse.
 */
using CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring;

namespace CyleRa.Compete.Services.GraphApi.Interfaces;

public interface IPlayerRoundStatsService
{
	/// <summary>
	/// Returns golfer statistics for a set of Player Rounds for the last X holes played. <para/>
	/// The statistics include distance, fire count, putts made, scoring average and fairways hit.
	/// </summary>
	/// <param name="numberOfHoles">The number of holes/rounds to return.</param>
	Task<GetPlayerRoundStatsSummaryResponse> GetPlayerRoundStatisticsAsync(int numberOfHoles);
}
