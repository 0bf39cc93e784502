/*
 * Reads competition divisions: all of a competition's divisions, one division by its id, and score
 * summaries for every division. Every call is asynchronous and keyed by the integer competition
 * id.
 */
using CyleRa.Services.Graph.Abstractions.V2.Contracts.Competition;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;

namespace CyleRa.Compete.Services.GraphApi.Interfaces;

public interface ICompetitionDivisionsService
{
	/// <summary>
	/// Gets the division list for a competition.
	/// </summary>
	/// <param name="competitionId"> Competition id </param>
	/// <returns>A list of divisions for the competition</returns>
	Task<IList<CompetitionDivisionSummary>> GetDivisionsAsync(int competitionId);
	
	/// <summary>
	/// Gets the specified division.
	/// </summary>
	/// <param name="competitionId"> Competition id </param>
	/// <param name="divisionId"> Division id </param>
	/// <returns>The requested division</returns>
	Task<CompetitionDivisionSummary> GetDivisionAsync(int competitionId, int divisionId);

	/// <summary>
	/// Returns score summaries for all divisions of the competition in one call, with no division
	/// id to narrow it.
	/// </summary>
	Task<IList<CompetitionDivisionScoreSummary>> GetDivisionScoreSummariesAsync(int competitionId);
}
