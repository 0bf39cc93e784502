/*
 * Reads competition divisions and their score summaries from the graph backend for a given
 * competition. Each method hands a lambda that calls the injected divisions API to the inherited
 * GetHttpRequestResult and awaits its result; no state is kept besides the API client.
 */
using System;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Compete.Services.GraphApi.Refit;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;

namespace CyleRa.Compete.Services.GraphApi.Services
{
	/// <summary>
	/// The compete competition divisions service.
	/// </summary>
	public class CompetitionDivisionsService : BaseGraphService, ICompetitionDivisionsService
    {
		protected ICompetitionDivisionsApi CompetitionDivisionsApi { get; }

		public CompetitionDivisionsService(ICompetitionDivisionsApi competitionDivisionsApi)
		{
			// A null client is rejected at construction, so every later call can use it without a
			// check.
			CompetitionDivisionsApi = competitionDivisionsApi ?? throw new ArgumentNullException(nameof(competitionDivisionsApi));
		}

		public async Task<IList<CompetitionDivisionSummary>> GetDivisionsAsync(int competitionId)
		{
			return await GetHttpRequestResult(async () =>
			{
				return await CompetitionDivisionsApi.GetDivisionsAsync(competitionId);
			});
		}

		/// <summary>
		/// Fetches one division by competition id and division id; both ids go to the API
		/// unchecked.
		/// </summary>
		public async Task<CompetitionDivisionSummary> GetDivisionAsync(int competitionId, int divisionId)
		{
			return await GetHttpRequestResult(async () =>
			{
				return await CompetitionDivisionsApi.GetDivisionAsync(competitionId, divisionId);
			});
		}

		public async Task<IList<CompetitionDivisionScoreSummary>> GetDivisionScoreSummariesAsync(int competitionId)
		{
			return await GetHttpRequestResult(async () =>
			{
				return await CompetitionDivisionsApi.GetDivisionScoreSummariesAsync(competitionId);
			});
		}
	}
}
