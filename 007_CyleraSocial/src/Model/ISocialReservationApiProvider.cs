/*
 * Declares the calls around tee-time invitations: creating an invite, reading its details and the
 * invites a profile sent or received, and answering, dismissing or revoking them. Paged lists take
 * a page number and size and come wrapped in a PaginationWrapper. Optional filters default to
 * null, which leaves that filter off the call.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Cylera.Mobile.Services.Common.Models;
using CyleRa.Mobile.Models.DataContracts;

namespace Cylera.Social.Model
{
	/// <summary>
	/// Invitations to play a reserved tee time.
	/// </summary>
	public interface ISocialReservationApiProvider
	{
		Task<HttpQueryResponse> AcceptReservationInviteAsync(long inviteId);

		/// <summary>Answers the new invite's id.</summary>
		Task<HttpQueryResponse<long>> CreateReservationInviteAsync(ReservationInviteCreationInfo reservationInviteCreationInfo);

		/// <summary>
		/// The status list narrows the details to those states; null asks for every state.
		/// </summary>
		Task<HttpQueryResponse<PaginationWrapper<ReservationInviteDetail>>> GetReservationInviteDetailsAsync(long inviteId, int pageNumber, int resultsPerPage, IList<ReservationInviteStatus> reservationInviteStatusList = null);

		/// <summary>
		/// Unlike the sent list, the received list can also hide invites the profile dismissed with
		/// SetReservationInviteDismissedAsync.
		/// </summary>
		Task<HttpQueryResponse<PaginationWrapper<ReservationInviteDetail>>> GetReservationInvitesReceivedByProfileAsync(long profileId, int pageNumber, int resultsPerPage, long? reservationId = null, IList<ReservationInviteStatus> reservationInviteStatusList = null, DateTime? startDate = null, bool? hideDismissed = null);

		Task<HttpQueryResponse<PaginationWrapper<ReservationInviteDetail>>> GetReservationInvitesSentByProfileAsync(long profileId, int pageNumber, int resultsPerPage, long? reservationId = null, IList<ReservationInviteStatus> reservationInviteStatusList = null, DateTime? startDate = null);

		Task<HttpQueryResponse> RejectReservationInviteAsync(long inviteId);

		Task<HttpQueryResponse> SetReservationInviteDismissedAsync(long inviteId, bool dismissed);

		/// <summary>
		/// Revokes by the invited friend's profile id; the next call revokes by the detail row's
		/// own id instead.
		/// </summary>
		Task<HttpQueryResponse> RevokeReservationInviteByProfileIdAsync(long inviteId, long friendId);

		Task<HttpQueryResponse> RevokeReservationInviteByInviteDetailIdAsync(long inviteId, long inviteDetailId);

		Task<HttpQueryResponse<ReservationDetailSanitized>> GetReservationDetailAsync(long reservationid);

		Task<HttpQueryResponse<ReservationInviteDetailBase>> GetReservationInviteByReservationAsync(long reservationId);
	}
}
