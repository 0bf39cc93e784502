using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Cylera.Social.Model;
using Cylera.Social.Model.Services.Common;

namespace Cylera.Social.Services
{
    /// <summary>
    /// Invitations to play a reservation, sent and received by the signed-in user.
    /// </summary>
    public interface IInvitePlayService
    {
        /// <summary>An invite was accepted, rejected or dismissed; carries the invite with its new status.</summary>
        event EventHandler<InviteResponseEventArgs> InviteResponseSuccess;

        event EventHandler<ResponseErrorEventArgs[]> Error;

        /// <summary>Raised with the number of pending received invites.</summary>
        event EventHandler<int> CountRefreshed;

        /// <summary>Throws AuthenticationRequiredException without a signed-in user and the server's error on failure.</summary>
        Task<PaginationWrapper<ReservationInviteDetail>> GetReservationInvitesReceivedByProfileAsync(int pageNumber, int resultsPerPage, long? reservationId, IList<ReservationInviteStatus> statuses, DateTime? startDate, bool hideDismissed, bool refreshCount);

        Task<int> GetInvitesCountAsync();

        void AcceptReservationInvite(int inviteId, bool isSplitPayment);

        void RejectReservationInvite(int inviteId, bool isSplitPayment);

        void SetReservationInviteDismissed(int inviteId, bool dismissed);

        /// <summary>The invites the signed-in user sent for a reservation.</summary>
        Task<PaginationWrapper<ReservationInviteDetail>> GetInvitesByReservationAsync(long reservationId, bool useCache);

        Task<ReservationData> GetReservationData(long reservationId);

        Task<bool> CreateReservationInviteAsync(long reservationId, IList<long> friendProfileIds, IList<string> emailAddresses, bool isSplitPayment);

        Task<bool> RevokeReservationInviteByProfileIdAsync(IList<ReservationInviteDetail> invites);

        void InvalidateCache();
    }
}
