/*
 * Invite operations that work across item types: paging through received and sent invites with
 * query objects, reading one received invite, and ignoring, declining or revoking. An item is
 * named by InviteType plus an integer reference id, where the competition-only
 * ICompetitionInvitesService takes just a competition id. Results come back as InviteBase values.
 */
using Golf.Abstractions.Paging;
using CyleRa.Compete.Services.GraphApi.Models;
using CyleRa.Services.Graph.Abstractions.V2.Models.Invite;

namespace CyleRa.Compete.Services.GraphApi.Interfaces;

/// <summary>
/// Paging through received invites takes a BasicInviteQuery, while the single lookup and paging
/// through sent invites take an ItemInviteQuery. The revoke calls take type, invitee and then
/// reference id, so the item id comes last there, whereas ignore and decline place it straight
/// after the type. The invitee is a customer id string or an email address.
/// </summary>
public interface IInvitesService
{
	/// <summary>
	/// Get One Page of Received Invites by the Filter by Invite Type and Status. <para/>
	/// If Status Filter is not present or not specified, then it returns only New and Pending Invites,
	/// thus filtering our Ignored, Declined, Removed and all terminal state invites like accepted, cancelled, closed etc. .
	/// </summary>
	/// <param name="inviteQuery">BasicInviteQuery with specific parameters.</param>
	/// <returns>Paged results with type Invites according to the BasicInviteQuery parameters.</returns>
	Task<PagingResult<InviteBase>> GetReceivedInvitesAsync(BasicInviteQuery inviteQuery);
	
	/// <summary>
	/// Get One Received <see cref="Invite"/> by Filtering By Invite Type and Reference Id.
	/// </summary>
	/// <param name="inviteQuery">ItemInviteQuery with specific parameters.</param>
	/// <returns>InviteBase result with type Invite according to the ItemInviteQuery parameters.</returns>
	Task<InviteBase> GetReceivedInviteAsync(ItemInviteQuery inviteQuery);
	
	/// <summary>
	/// Get One Page of Sent Invites by the Filter by Invite Type, Resource Id and Status. <para/>
	/// If Status Filter is not present or not specified, then it returns only New and Pending Invites,
	/// thus filtering our Ignored, Declined, Removed (Revoked) and all terminal state invites like accepted, cancelled, closed etc.
	/// </summary>
	/// <param name="inviteQuery">ItemInviteQuery with specific parameters.</param>
	/// <returns>Paged results with type Invites according to the ItemInviteQuery parameters.</returns>
	Task<PagingResult<InviteBase>> GetItemInvitesAsync(ItemInviteQuery inviteQuery);
	
	/// <summary>
	/// Marks the specified Competition Invite (referenced by Invitee JWT) as Ignored. <para/>
	/// This operation is available only for the Invitee of a Competition.
	/// </summary>
	/// <param name="inviteType">Item type.</param>
	/// <param name="referenceId">Item id.</param>
	Task IgnoreInviteAsync(InviteType inviteType, int referenceId);

	/// <summary>
	/// Marks the specified invite as Declined. <para/>
	/// This operation is available only for the Invitee of a Competition.
	/// </summary>
	/// <param name="inviteType">Item type.</param>
	/// <param name="referenceId">Item id.</param>
	Task DeclineInviteAsync(InviteType inviteType, int referenceId);

	/// <summary>
	/// Marks the specified invite as Revoked. <para/>
	/// This operation is available only for the Inviter of the Invitation.
	/// </summary>
	/// <param name="inviteType">Item type.</param>
	/// <param name="customerId">Id of Invitee (CyleRa Cust ID).</param>
	/// <param name="referenceId">Item id.</param>
	Task RevokeInviteAsync(InviteType inviteType, string customerId, int referenceId);
	
	/// <summary>
	/// Marks the specified invite as Revoked by specifying an invitee's email address. <para/>
	/// This operation is available only for the Inviter of the Invite.
	/// </summary>
	/// <param name="inviteType">Item type.</param>
	/// <param name="emailAddress">Email of the invitee to revoke.</param>
	/// <param name="referenceId">Item id.</param>
	Task RevokeInviteByEmailAsync(InviteType inviteType, string emailAddress, int referenceId);
}
