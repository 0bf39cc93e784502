/*
 * Fetches, creates, updates, closes, cancels and searches competitions through the injected
 * competitions API, with each call wrapped in the inherited GetHttpRequestResult. Detail lookups
 * and geo search first ask the authentication service, then pick the signed-in or the guest
 * endpoint. Listing created or joined competitions turns the date range and the status filter into
 * plain strings and integers before the call.
 */
using System;
using Cylera.Mobile.Services.AuthenticationService;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Compete.Services.GraphApi.Refit;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.Competition;
using CyleRa.Services.Graph.Abstractions.V2.Models.Search;
using Golf.Abstractions.Paging;

namespace CyleRa.Compete.Services.GraphApi.Services
{
	public class CompetitionsService : BaseGraphService, ICompetitionsService
	{
		protected ICompetitionsApi CompetitionsApi { get; }
		/// <summary>
		/// Consulted on each detail lookup and each search, not once at construction, so signing in
		/// or out between calls changes which endpoint the next call uses.
		/// </summary>
		protected IAuthenticationService AuthService { get; }

		public CompetitionsService(ICompetitionsApi competitionsApi, IAuthenticationService authService)
		{
			CompetitionsApi = competitionsApi ?? throw new ArgumentNullException(nameof(competitionsApi));
			AuthService = authService ?? throw new ArgumentNullException(nameof(authService));
		}

		public async Task<CompetitionDetail> GetCompetitionDetailAsync(int competitionId)
		{
			return await GetHttpRequestResult(async () =>
			{
				// The auth check runs inside the lambda, so GetHttpRequestResult wraps it together
				// with the API call.
				var isAuthenticated = await AuthService.IsAuthenticated();
				if (isAuthenticated)
				{
					return await CompetitionsApi.GetCompetitionDetailAsync(competitionId);
				}

				return await CompetitionsApi.GetCompetitionDetailGuestAsync(competitionId);
			});
		}

		/// <summary>
		/// Makes the same authenticated-or-guest choice as the id overload, but finds the
		/// competition by its search code; the code is not checked for null or empty here.
		/// </summary>
		public async Task<CompetitionDetail> GetCompetitionDetailAsync(string searchCode)
		{
			return await GetHttpRequestResult(async () =>
			{
				var isAuthenticated = await AuthService.IsAuthenticated();
				if (isAuthenticated)
				{
					return await CompetitionsApi.GetCompetitionDetailBySearchCodeAsync(searchCode);
				}

				return await CompetitionsApi.GetCompetitionDetailBySearchCodeGuestAsync(searchCode);
			});
		}
		/// <summary>
		/// Two overloads create a competition, this one from a simple request and the next from a
		/// full request, and each hits its own endpoint; a null request throws before any call.
		/// </summary>
		public async Task<CompetitionDetail> CreateCompetitionAsync(CreateSimpleCompetitionRequest competitionRequest)
		{
			if (competitionRequest == null)
				throw new ArgumentNullException(nameof(competitionRequest));

			return await GetHttpRequestResult(async () =>
			{
				return await CompetitionsApi.CreateSimpleCompetitionAsync(competitionRequest);
			});
		}
		public async Task<CompetitionDetail> CreateCompetitionAsync(CreateCompetitionRequest competitionRequest)
		{
			if (competitionRequest == null)
				throw new ArgumentNullException(nameof(competitionRequest));

			return await GetHttpRequestResult(async () =>
			{
				return await CompetitionsApi.CreateCompetitionAsync(competitionRequest);
			});
		}

		public async Task<CompetitionDetail> UpdateCompetitionAsync(int competitionId, UpdateCompetitionRequest competitionRequest)
		{
			if (competitionRequest == null)
				throw new ArgumentNullException(nameof(competitionRequest));

			return await GetHttpRequestResult(async () =>
			{
				return await CompetitionsApi.UpdateCompetitionAsync(competitionId, competitionRequest);
			});
		}

		public async Task<CompetitionDivisionSummary> UpdateCompetitionDivisionAsync(int competitionId, int divisionId, UpdateCompetitionDivisionRequest divisionRequest)
		{
			if (divisionRequest == null)
				throw new ArgumentNullException(nameof(divisionRequest));

			return await GetHttpRequestResult(async () =>
			{
				return await CompetitionsApi.UpdateCompetitionDivisionAsync(competitionId, divisionId, divisionRequest);
			});
		}

		public async Task<CompetitionDetail> CloseCompetitionAsync(int competitionId)
		{
			return await GetHttpRequestResult(async () =>
			{
				return await CompetitionsApi.CloseCompetitionAsync(competitionId);
			});
		}

		public async Task<CompetitionDetail> CancelCompetitionAsync(int competitionId)
		{
			return await GetHttpRequestResult(async () =>
			{
				return await CompetitionsApi.CancelCompetitionAsync(competitionId);
			});
		}

		/// <summary>
		/// A null query is rejected up front. Otherwise the query goes to the signed-in or the
		/// guest search endpoint, depending on authentication.
		/// </summary>
		public async Task<PagedSearchResultSet<DistanceSortSearchResult<CompetitionDetail>, CompetitionDetail>> SearchCompetitionsAsync(SearchCompetitionsByGeoLocationRequest searchQuery)
		{
			if (searchQuery == null)
				throw new ArgumentNullException(nameof(searchQuery));

			return await GetHttpRequestResult(async () =>
			{
				var isAuthenticated = await AuthService.IsAuthenticated();
				if (isAuthenticated)
				{
					return await CompetitionsApi.SearchCompetitionsAsync(searchQuery);
				}

				return await CompetitionsApi.SearchCompetitionsGuestAsync(searchQuery);
			});
		}

		public async Task<PagingResult<CompetitionDetail>> GetCreatedOrJoinedCompetitions(int page, int recordsPerPage,
			DateTime dateRangeStartUtc, DateTime dateRangeEndUtc, CompetitionStatus[] competitionStatuses = null)
		{
			return await GetHttpRequestResult(async () =>
			{
				// Dates are sent as date-only yyyy-MM-dd text, so the time of day never reaches
				// the API. For example, a start late in the evening becomes just that day's date.
				var startUtcAsYYYYmmdd = dateRangeStartUtc.ToString("yyyy-MM-dd");
				var endUtcAsYYYYmmdd = dateRangeEndUtc.ToString("yyyy-MM-dd");

				// Statuses are sent as their integer enum values. A null array stays null rather
				// than becoming empty, and an empty array stays empty.
				var statuses = competitionStatuses?.Select(x => (int)x)?.ToArray();

				return await CompetitionsApi.GetCreatedOrJoinedCompetitions(
					page,
					recordsPerPage,
					startUtcAsYYYYmmdd,
					endUtcAsYYYYmmdd,
					statuses);
			});
		}
	}
}
