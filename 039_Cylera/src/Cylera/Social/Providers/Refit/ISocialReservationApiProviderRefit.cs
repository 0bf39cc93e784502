/*
 * Declares the Refit contract for reservation invites: paged listing of invites a profile received
 * or sent, creating an invite, and accepting, rejecting, dismissing or revoking one. It also
 * covers reading invite details, fetching the reservation behind an invite, and finding an invite
 * by reservation. Every call asks for JSON, and all but the last carry
 * CustomerTokenHeaderAttribute.
 */
using System;
using System.Threading.Tasks;
using Refit;
using Cylera.Social.Model;
using CyleRa.Mobile.Services.MessageHandler.Refit;
using CyleRa.Mobile.Models.DataContracts;

namespace Cylera.Social.Providers.Refit
{
    [Headers("Accept: application/json")]

    public interface ISocialReservationApiProviderRefit
    {
        /// <summary>
        /// Only page and results-per-page are required. The optional filters default to null, and
        /// Refit leaves null query values out of the URL, so unset filters are not sent at all.
        /// </summary>
        [CustomerTokenHeaderAttribute]
        [Get("/social/profile/{profileId}/reservation-invites/received?")]
        Task<PaginationWrapper<ReservationInviteDetail>> GetReservationInvitesReceivedByProfileAsync(
           long profileId,
           [AliasAs("page")] int pageNumber,
           [AliasAs("results-per-page")] int resultsPerPage,
           [AliasAs("reservation-id")] long? reservationId = null,
           [AliasAs("invite-status")] string reservationInviteStatus = null,
           [AliasAs("start-date")] DateTime? startDate = null,
           [AliasAs("hideDismissed")] string hideDismissed = null
        );

        [CustomerTokenHeaderAttribute]
        [Get("/social/profile/{profileId}/reservation-invites/sent?")]
        Task<PaginationWrapper<ReservationInviteDetail>> GetReservationInvitesSentByProfileAsync(
           long profileId,
           [AliasAs("page")] int pageNumber,
           [AliasAs("results-per-page")] int resultsPerPage,
           [AliasAs("reservation-id")] long? reservationId = null,
           [AliasAs("invite-status")] string reservationInviteStatus = null,
           [AliasAs("start-date")] DateTime? startDate = null
        );

        /// <summary>
        /// The reply body is read as a single long.
        /// </summary>
        [CustomerTokenHeaderAttribute]
        [Post("/social/reservation-invites")]
        Task<long> CreateReservationInviteAsync(ReservationInviteCreationInfo reservationInviteCreationInfo);

        [CustomerTokenHeaderAttribute]
        [Post("/social/reservation-invites/{inviteId}/accept")]
        Task AcceptReservationInviteAsync(
           long inviteId
        );

        [CustomerTokenHeaderAttribute]
        [Post("/social/reservation-invites/{inviteId}/reject")]
        Task RejectReservationInviteAsync(
           long inviteId
        );

        /// <summary>
        /// Dismissing is the one invite action that sends a request body alongside the route id.
        /// </summary>
        [CustomerTokenHeaderAttribute]
        [Post("/social/reservation-invites/{inviteId}/dismiss")]
        Task SetReservationInviteDismissedAsync(
           long inviteId,
           [Body] ReservationInviteDismissInfo reservationInviteDismissInfo
        );

        /// <summary>
        /// Revoking has two routes: this one names the recipient by friend profile id, and the next
        /// one names a single invite detail record.
        /// </summary>
        [CustomerTokenHeaderAttribute]
        [Delete("/social/reservation-invites/{inviteId}/revoke-by-profile/{friendId}")]
        Task RevokeReservationInviteByProfileIdAsync(
           long inviteId,
           long friendId
        );

        [CustomerTokenHeaderAttribute]
        [Delete("/social/reservation-invites/{inviteId}/revoke-by-invite-detail/{inviteDetailId}")]
        Task RevokeReservationInviteByDetailIdAsync(
           long inviteId,
           long inviteDetailId
        );

        [CustomerTokenHeaderAttribute]
        [Get("/social/reservation-invites/{inviteId}/details?")]
        Task<PaginationWrapper<ReservationInviteDetail>> GetReservationInviteDetailsAsync(
           long inviteId,
           [AliasAs("page")] int pageNumber,
           [AliasAs("results-per-page")] int resultsPerPage,
           [AliasAs("invite-status")] string reservationInviteStatus = null
           );

        /// <summary>
        /// This call goes to /rest/customers rather than /social. It always asks the server to
        /// expand RatingSummary and CourseStatistics, joined by a pipe in the fixed route.
        /// </summary>
        [CustomerTokenHeaderAttribute]
        [Get("/rest/customers/reservations/{reservationid}?expand=RatingSummary|CourseStatistics")]
        Task<ReservationDetailSanitized> GetReservationDetailAsync(long reservationid);

        /// <summary>
        /// This is the only method here without CustomerTokenHeaderAttribute.
        /// </summary>
        [Get("/social/reservation-invites/reservation-id/{reservationId}")]
        Task<ReservationInviteDetailBase> GetReservationInviteByReservationAsync(long reservationId);
    }
}
