/*
 * Sends, lists and answers competition invites through the injected invites API, with each call
 * wrapped in the inherited GetHttpRequestResult. GetCompetitionInviteReceivedAsync turns a 404
 * into null, and HasCompetitionInviteAsync builds on it to decide whether an invite still counts.
 * The ignore, decline and revoke methods await the API result only so that errors surface, and
 * return nothing.
 */
using System;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionInvite;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Compete.Services.GraphApi.Refit;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.Invite;
using Golf.Abstractions.Paging;
using Refit;

namespace CyleRa.Compete.Services.GraphApi.Services
{
	public class CompetitionInvitesService : BaseGraphService, ICompetitionInvitesService
    {
		protected ICompetitionInvitesApi CompetitionInvitesApi { get; }

		public CompetitionInvitesService(ICompetitionInvitesApi competitionInvitesApi)
		{
			CompetitionInvitesApi = competitionInvitesApi ?? throw new ArgumentNullException(nameof(competitionInvitesApi));
		}

		public async Task<IList<CompetitionInvite>> SendCompetitionInvitesAsync(int competitionId, SendCompetitionInviteRequest request)
		{
			return await GetHttpRequestResult(async () =>
			{
				return await CompetitionInvitesApi.SendCompetitionInvitesAsync(competitionId, request);
			});
		}

		/// <summary>
		/// The optional statusFilter is forwarded as is, null included. The returned page also
		/// carries an integer aggregate, as typed by PagingWithAggregatesResult.
		/// </summary>
		public async Task<PagingWithAggregatesResult<CompetitionInvite, int>> GetCompetitionInvitesAsync(int competitionId, int page, int recordsPerPage, CyleRa.Services.Graph.Abstractions.V2.Models.Invite.InviteStatus? statusFilter = null)
		{
			return await GetHttpRequestResult(async () =>
			{
				return await CompetitionInvitesApi.GetCompetitionInvitesAsync(competitionId, page, recordsPerPage, statusFilter);
			});
		}

		/// <summary>
		/// Takes no competition id. The page, recordsPerPage, includeExpired and optional status
		/// filter values are forwarded unchanged.
		/// </summary>
		public async Task<PagingResult<CompetitionInvite>> GetCompetitionInvitesReceivedAsync( int page, int recordsPerPage, bool includeExpired, CyleRa.Services.Graph.Abstractions.V2.Models.Invite.InviteStatus? statusFilter = null)
		{
			return await GetHttpRequestResult(async () =>
			{
				return await CompetitionInvitesApi.GetCompetitionInvitesReceivedAsync(page, recordsPerPage, includeExpired, statusFilter);
			});
		}

		public async Task<IList<CompetitionInvite>> GetCompetitionInvitesSentAsync(int competitionId)
		{
			return await GetHttpRequestResult(async () =>
				{
					return await CompetitionInvitesApi.GetCompetitionInvitesSentAsync(competitionId);
				});
		}

		public async Task<CompetitionInvite> GetCompetitionInviteReceivedAsync(int competitionId)
		{
			try
			{
				return await GetHttpRequestResult(async () =>
				{
					return await CompetitionInvitesApi.GetCompetitionInviteReceivedAsync(competitionId);
				});
			}
			catch (ApiException x) when (x.StatusCode == System.Net.HttpStatusCode.NotFound)
			{
				return null;
			}
		}

		public async Task<bool> HasCompetitionInviteAsync(int competitionId)
		{
			var invite = await GetCompetitionInviteReceivedAsync(competitionId);
			// True only for an invite that exists and is not Declined, so any other status counts.
			// For example, a null invite gives false, status Declined gives false, and any other
			// status gives true.
			return invite != null && invite.Status != CyleRa.Services.Graph.Abstractions.V2.Models.Invite.InviteStatus.Declined;
		}

		public async Task IgnoreCompetitionInviteAsync(int competitionId)
		{
			await GetHttpRequestResult(async () =>
			{
				return await CompetitionInvitesApi.IgnoreCompetitionInviteAsync(competitionId);
			});
		}

		public async Task DeclineCompetitionInviteAsync(int competitionId)
		{
			await GetHttpRequestResult(async () =>
			{
				return await CompetitionInvitesApi.DeclineCompetitionInviteAsync(competitionId);
			});
		}

		public async Task RevokeCompetitionInviteAsync(int competitionId, string customerId)
		{
			await GetHttpRequestResult(async () =>
			{
				return await CompetitionInvitesApi.RevokeCompetitionInviteAsync(competitionId, customerId);
			});
		}

		public async Task RevokeCompetitionInviteByEmailAsync(int competitionId, string emailAddress)
		{
			await GetHttpRequestResult(async () =>
			{
				return await CompetitionInvitesApi.RevokeCompetitionInviteByEmailAsync(competitionId, emailAddress);
			});
		}
	}
}
