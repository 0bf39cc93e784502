/*
 * Reads paged individual leaderboards and manages a competition's favorite golfers through the
 * injected leaderboards API. Every method wraps a single API call in the inherited
 * GetHttpRequestResult. The add and remove methods discard the returned value and complete once
 * the call does.
 */
using System;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Compete.Services.GraphApi.Refit;
using CyleRa.Services.Graph.Abstractions.V1.Models.Customer;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.Competition;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition.LeaderBoard;
using Golf.Abstractions.Paging;

namespace CyleRa.Compete.Services.GraphApi.Services
{
	public class CompetitionLeaderboardsService : BaseGraphService, ICompetitionLeaderboardsService
    {
		protected ICompetitionLeaderboardsApi CompetitionLeaderboardsApi { get; }

		public CompetitionLeaderboardsService(ICompetitionLeaderboardsApi competitionLeaderboardsApi)
		{
			CompetitionLeaderboardsApi = competitionLeaderboardsApi ?? throw new ArgumentNullException(nameof(competitionLeaderboardsApi));
		}

		/// <summary>
		/// Pages one leaderboard slice chosen by competition, division and round; page and
		/// recordsPerPage go to the API unchecked.
		/// </summary>
		public async Task<PagingResult<IndividualLeaderBoardEntryBase>> GetCompetitionLeaderboardAsync(int competitionId, int divisionId,
			int roundId, int page, int recordsPerPage)
		{
			return await GetHttpRequestResult(async () =>
			{
				return await CompetitionLeaderboardsApi.GetCompetitionLeaderboardAsync(competitionId, divisionId, roundId, page, recordsPerPage);
			});
		}

		public async Task AddFavoriteGolferAsync(int competitionId, CreateCompetitionFavoriteGolferRequest request)
		{
			await GetHttpRequestResult(async () =>
			{
				return await CompetitionLeaderboardsApi.AddFavoriteGolferAsync(competitionId, request);
			});
		}

		/// <summary>
		/// A favorite is removed by the player's customer id string, while adding one takes a
		/// request object.
		/// </summary>
		public async Task RemoveFavoriteGolferAsync(int competitionId, string playerCustomerId)
		{
			await GetHttpRequestResult(async () =>
			{
				return await CompetitionLeaderboardsApi.RemoveFavoriteGolferAsync(competitionId, playerCustomerId);
			});
		}

		/// <summary>
		/// Returns favorite golfers as customer profile summaries, paged by the same page and
		/// recordsPerPage pair that the leaderboard uses.
		/// </summary>
		public async Task<PagingResult<CustomerProfileSummary>> GetCompetitionFavoriteGolfersAsync(int competitionId, int page, int recordsPerPage)
		{
			return await GetHttpRequestResult(async () =>
			{
				return await CompetitionLeaderboardsApi.GetCompetitionFavoriteGolfersAsync(competitionId, page, recordsPerPage);
			});
		}
	}
}
