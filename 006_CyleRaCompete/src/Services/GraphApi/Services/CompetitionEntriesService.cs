/*
 * Creates, lists, withdraws and disqualifies competition entries through the injected entries API.
 * Most methods wrap one API call in the inherited GetHttpRequestResult. GetMyCompetitionEntryAsync
 * instead builds on GetMyCompetitionEntriesAsync and prefers entries already carried by a
 * CompetitionDetail.
 */
using System;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Compete.Services.GraphApi.Refit;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.Competition;
using Golf.Abstractions.Paging;

namespace CyleRa.Compete.Services.GraphApi.Services
{
	public class CompetitionEntriesService : BaseGraphService, ICompetitionEntriesService
    {
		protected ICompetitionEntriesApi CompetitionEntriesApi { get; }

		public CompetitionEntriesService(ICompetitionEntriesApi competitionEntriesApi)
		{
			CompetitionEntriesApi = competitionEntriesApi ?? throw new ArgumentNullException(nameof(competitionEntriesApi));
		}

		public async Task<CompetitionDivisionEntry> CreateCompetitionEntryAsync(int competitionId, int divisionId,
			EnterCompetitionRequest request)
		{
			return await GetHttpRequestResult(async () =>
			{
				return await CompetitionEntriesApi.CreateCompetitionEntryAsync(competitionId, divisionId, request);
			});
		}

		public async Task<IList<CompetitionDivisionEntry>> GetMyCompetitionEntriesAsync(int competitionId)
		{
			return await GetHttpRequestResult(async () =>
			{
				return await CompetitionEntriesApi.GetMyCompetitionEntriesAsync(competitionId);
			});
		}

		/// <summary>
		/// Uses the competition's own user entries when it carries them, else asks the backend.
		/// </summary>
		public async Task<CompetitionDivisionEntry> GetMyCompetitionEntryAsync(CompetitionDetail competition, int divisionId)
		{
			if (competition == null)
				throw new ArgumentNullException(nameof(competition));

			// UserEntries is used only when it is non-null and non-empty. A null list gives a null
			// Count, and null > 0 is false, so both the null and the empty case fall back to a
			// backend fetch by CompetitionId.
			var entries = competition.UserEntries?.Count > 0
				? competition.UserEntries
				: await GetMyCompetitionEntriesAsync(competition.CompetitionId);
			// Returns the first entry whose DivisionId matches, or null when none matches or the
			// fetched list is null. For example, entries for divisions 3 and 7 with divisionId 5
			// give null.
			return entries?.FirstOrDefault(x => x.DivisionId == divisionId);
		}

		/// <summary>
		/// The nullable isWithdrawn and isDisqualified flags are forwarded as given, null included;
		/// page and recordsPerPage are passed unchecked.
		/// </summary>
		public async Task<PagingResult<CompetitionDivisionEntry>> GetAllCompetitionEntriesAsync(int competitionId, int divisionId, int page,
			int recordsPerPage, bool? isWithdrawn = null, bool? isDisqualified = null)
		{
			return await GetHttpRequestResult(async () =>
			{
				return await CompetitionEntriesApi.GetAllCompetitionEntriesAsync(competitionId, divisionId, page, recordsPerPage, isWithdrawn, isDisqualified);
			});
		}

		public async Task<CompetitionDivisionEntry> WithdrawCompetitionEntryAsync(int competitionId, int divisionId)
		{
			return await GetHttpRequestResult(async () =>
			{
				return await CompetitionEntriesApi.WithdrawCompetitionEntryAsync(competitionId, divisionId);
			});
		}

		public async Task<CompetitionDivisionEntry> DisqualifyCompetitionEntryAsync(int competitionId, int divisionId, string customerId)
		{
			return await GetHttpRequestResult(async () =>
			{
				return await CompetitionEntriesApi.DisqualifyCompetitionEntryAsync(competitionId, divisionId, customerId);
			});
		}
	}
}
