/*
 * Links a player round to the caller's competition entry, found by competition, division and round
 * ids, and returns the resulting division entry.
 */
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;

namespace CyleRa.Compete.Services.GraphApi.Interfaces;

/// <summary>
/// All four ids are plain ints in a fixed order, so swapping two of them compiles but addresses the
/// wrong entry or round.
/// </summary>
public interface ICompetitionScorecardsService
{
	/// <summary>
	/// Links the requested player round to one of the competition entries.
	/// </summary>
	/// <param name="competitionId"> Competition id </param>
	/// <param name="divisionId"> Competition division id </param>
	/// <param name="roundId"> Competition round id </param>
	/// <param name="playerRoundId"> Player round id </param>
	/// <returns> CompetitionDivisionEntry </returns>
	Task<CompetitionDivisionEntry> LinkPlayerRoundToCompetitionEntryAsync(
		int competitionId,
		int divisionId,
		int roundId,
		int playerRoundId
	);
}
