/*
 * Links a player's recorded round to a competition entry through the injected scorecards API.
 */
using System;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Compete.Services.GraphApi.Refit;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.Competition;

namespace CyleRa.Compete.Services.GraphApi.Services
{
	public class CompetitionScorecardsService : BaseGraphService, ICompetitionScorecardsService
	{
		protected ICompetitionScorecardsApi ScorecardsApi { get; }

		public CompetitionScorecardsService(ICompetitionScorecardsApi scorecardsApi)
		{
			ScorecardsApi = scorecardsApi ?? throw new ArgumentNullException(nameof(scorecardsApi));
		}

		public async Task<CompetitionDivisionEntry> LinkPlayerRoundToCompetitionEntryAsync(int competitionId, int divisionId, int roundId, int playerRoundId)
		{
			return await GetHttpRequestResult(async () =>
			{
				// Only PlayerRoundId is set in the request body. The competition, division and
				// round ids are passed to the API as separate arguments, and the API's
				// CompetitionDivisionEntry is returned.
				var request = new SubmitPlayerRoundToCompetitionEntryRequest()
				{
					PlayerRoundId = playerRoundId,
				};
				return await ScorecardsApi.LinkPlayerRoundToCompetitionEntryAsync(competitionId, divisionId, roundId, request);
			});
		}
	}
}
