/*
 * Forwards invite reads and actions to the invites API, with each call wrapped in a delegate
 * passed to GetHttpRequestResult from the base class. Query objects are checked for null and
 * flattened into the API's arguments. Invite type and reference id identify one invite or item.
 */
using System;
using System.Linq;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Compete.Services.GraphApi.Models;
using CyleRa.Compete.Services.GraphApi.Refit;
using CyleRa.Services.Graph.Abstractions.V2.Models.Invite;
using Golf.Abstractions.Paging;

namespace CyleRa.Compete.Services.GraphApi.Services
{
	/// <summary>
	/// Client-side wrapper over the generic invite endpoints (competitions, outings, shared
	/// scorecards); enum filters are sent as their integer values.
	/// </summary>
	public class InvitesService : BaseGraphService, IInvitesService
	{
		protected IInvitesRefitApi InvitesApi { get; }

		public InvitesService(IInvitesRefitApi invitesApi)
		{
			InvitesApi = invitesApi ?? throw new ArgumentNullException(nameof(invitesApi));
		}

		public async Task<PagingResult<InviteBase>> GetReceivedInvitesAsync(BasicInviteQuery inviteQuery)
		{
			if (inviteQuery == null)
				throw new ArgumentNullException(nameof(inviteQuery));

			// Null status or type lists pass as null; an empty list becomes an empty array.
			return await GetHttpRequestResult(() => InvitesApi.GetReceivedInvitesAsync(
				inviteQuery.Page,
				inviteQuery.RecordsPerPage,
				inviteQuery.IncludeExpired,
				inviteQuery.InviteStatuses?.Select(x => (int)x).ToArray(),
				inviteQuery.InviteTypes?.Select(x => (int)x).ToArray()));
		}

		public async Task<InviteBase> GetReceivedInviteAsync(ItemInviteQuery inviteQuery)
		{
			if (inviteQuery == null)
				throw new ArgumentNullException(nameof(inviteQuery));

			// Here the invite type is passed as the enum itself; only the filter lists are
			// converted.
			return await GetHttpRequestResult(() => InvitesApi.GetReceivedInviteAsync(inviteQuery.InviteType, inviteQuery.ReferenceId));
		}

		public async Task<PagingResult<InviteBase>> GetItemInvitesAsync(ItemInviteQuery inviteQuery)
		{
			if (inviteQuery == null)
				throw new ArgumentNullException(nameof(inviteQuery));

			// Same flattening as above, with item type and reference id first and only a status
			// filter.
			return await GetHttpRequestResult(() => InvitesApi.GetItemInvitesAsync(
				inviteQuery.InviteType,
				inviteQuery.ReferenceId,
				inviteQuery.Page,
				inviteQuery.RecordsPerPage,
				inviteQuery.InviteStatuses?.Select(x => (int)x).ToArray()));
		}

		/// <summary>
		/// Both arguments are value types, so there is nothing to null-check; any result is
		/// discarded.
		/// </summary>
		public async Task IgnoreInviteAsync(InviteType inviteType, int referenceId)
		{
			await GetHttpRequestResult(() => InvitesApi.IgnoreInviteAsync(inviteType, referenceId));
		}

		public async Task DeclineInviteAsync(InviteType inviteType, int referenceId)
		{
			await GetHttpRequestResult(() => InvitesApi.DeclineInviteAsync(inviteType, referenceId));
		}

		/// <summary>
		/// The customer id string is passed on as given; RevokeInviteByEmailAsync does the same for
		/// an invite sent to an email address.
		/// </summary>
		public async Task RevokeInviteAsync(InviteType inviteType, string customerId, int referenceId)
		{
			await GetHttpRequestResult(() => InvitesApi.RevokeInviteAsync(inviteType, customerId, referenceId));
		}

		public async Task RevokeInviteByEmailAsync(InviteType inviteType, string emailAddress, int referenceId)
		{
			await GetHttpRequestResult(() => InvitesApi.RevokeInviteByEmailAsync(inviteType, emailAddress, referenceId));
		}
	}
}
