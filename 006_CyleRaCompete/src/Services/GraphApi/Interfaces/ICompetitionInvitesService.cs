/*
 * Handles competition invitations from both sides. The creator sends invites, pages through the
 * ones sent with aggregate counts, lists every sent invite, and revokes one by customer id or by
 * email address. The invitee pages through received invites, with expired ones optional, fetches
 * the latest invite received for a competition, checks for a live invite, and ignores or declines
 * it. Every call is asynchronous and keyed by the integer competition id, except the
 * received-invites page, which spans all competitions.
 */
using Golf.Abstractions.Paging;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.Invite;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionInvite;
using CyleRa.Services.Graph.Abstractions.V2.Models.Invite;

namespace CyleRa.Compete.Services.GraphApi.Interfaces;

/// <summary>
/// Paging uses a zero-based page index and a maximum page size: page 2 with 20 records per page
/// asks for items 40 to 59. The creator's page comes back as PagingWithAggregatesResult with int
/// aggregates, the invitee's as a plain PagingResult, and statusFilter defaults to null in both.
/// Ignore and decline name only the competition, because the invitee comes from the caller's token.
/// Revoke must also name the invitee, either by customer id string or by email address.
/// </summary>
public interface ICompetitionInvitesService
{
	/// <summary>
	/// Sends invitations to individual golfers to join a Competition.
	/// </summary>
	/// <param name="competitionId">Id of the Competition.</param>
	/// <param name="request"> An object containing data to email that should be included in the email to the golfers.</param>
	/// <returns>A list of all invites sent for this Competition.</returns>
	Task<IList<CompetitionInvite>> SendCompetitionInvitesAsync(
		int competitionId,
		SendCompetitionInviteRequest request
	);
	
	/// <summary>
	/// Get the results for one page of the Competition Invites sent by a Competition Creator.
	/// </summary>
	/// <param name="competitionId">Id of the Competition.</param>
	/// <param name="page">Index of the requested page of results, zero based.</param>
	/// <param name="recordsPerPage">Maximum number of results to request. Actual number of items on the page will be less or the same.</param>
	/// <param name="statusFilter">Optional filter that allows to specify what Invite Status to return.</param>
	/// <returns>Results object containing the page of results and the total count.</returns>
	Task<PagingWithAggregatesResult<CompetitionInvite, int>> GetCompetitionInvitesAsync(
		int competitionId,
		int page,
		int recordsPerPage,
		InviteStatus? statusFilter = null
	);

	/// <summary>
	/// Get the results for one page of the Competition Invites received by an Individual User.
	/// </summary>
	/// <param name="page">Index of the requested page of results, zero based.</param>
	/// <param name="recordsPerPage">Maximum number of results to request. Actual number of items on the page will be less or the same.</param>
	/// <param name="includeExpired">Flag to exclude/include expired invites.</param>
	/// <param name="statusFilter">Optional filter that allows to specify what Invite Status to return.</param>
	/// <returns>Results object containing the page of results and the total count.</returns>
	Task<PagingResult<CompetitionInvite>> GetCompetitionInvitesReceivedAsync(
		int page,
		int recordsPerPage,
		bool includeExpired,
		InviteStatus? statusFilter = null);
	
	/// <summary>
	/// Get the results for the Competition Invites sent by the Customer associated with the JWT.
	/// </summary>
	/// <param name="competitionId">The Id of the Competition.</param>
	/// <returns> An IList of the inivites that were sent regarding the Competition.</returns>
	Task<IList<CompetitionInvite>> GetCompetitionInvitesSentAsync(int competitionId);
	
	/// <summary>
	/// Get the latest Competition Invite received by an Individual User.
	/// </summary>
	/// <param name="competitionId">Search Competition invites by the Competition Id.</param>
	/// <returns> A description of the latest <see cref="CompetitionInvite"/> received.</returns>
	Task<CompetitionInvite> GetCompetitionInviteReceivedAsync(int competitionId);

	/// <summary>
	/// Whether the current user holds an invite to the competition that was not declined.
	/// </summary>
	Task<bool> HasCompetitionInviteAsync(int competitionId);
	
	/// <summary>
	/// Marks the specified Competition Invite (referenced by Invitee JWT) as Ignored. <para/>
	/// This operation is available only for the Invitee of a Competition.
	/// </summary>
	/// <param name="competitionId">Id of the Competition.</param>
	Task IgnoreCompetitionInviteAsync(int competitionId);

	/// <summary>
	/// Marks the specified Competition Invite (as referenced by Customer ID in JWT) as Declined. <para/>
	/// This operation is available only for the Invitee of a Competition.
	/// </summary>
	/// <param name="competitionId">Id of the Competition.</param>
	Task DeclineCompetitionInviteAsync(int competitionId);

	/// <summary>
	/// Marks the specified Competition Invite as Revoked. <para/>
	/// This operation is available only for the Inviter (Competition Creater) of the Invitation.
	/// </summary>
	/// <param name="competitionId">Id of the Competition.</param>
	/// <param name="customerId">Id of Invitee (CyleRa Cust ID).</param>
	Task RevokeCompetitionInviteAsync(int competitionId, string customerId);
	
	/// <summary>
	/// Marks the specified Competition Invite as Revoked by specifying an invitee's email address. <para/>
	/// This operation is available only for the Inviter (Competition Creater) of the Invitation.
	/// </summary>
	/// <param name="competitionId">Id of the Competition.</param>
	/// <param name="emailAddress">Email of the invitee to revoke.</param>
	Task RevokeCompetitionInviteByEmailAsync(int competitionId, string emailAddress);
}
