/*
 * Reads, answers, creates and revokes invitations to play for the signed-in user through the
 * reservation API provider, resolving the user's profile id through the profile service first. Two
 * caches sit in front of the API. Invites received are filled by every received-invites page and
 * read when an answer succeeds, so the success event can carry the full invite. Invites sent are
 * kept per reservation until a create or revoke for that reservation or InvalidateCache drops
 * them. Answers run on the thread pool and report only through events; the other methods return or
 * throw.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Cylera.Mobile.Services.Common.Models;
using Cylera.Social.Model;
using Cylera.Social.Model.Services.Common;
using CyleRa.Social.Services;

namespace Cylera.Social.Services.InvitePlay
{
    /// <summary>
    /// Invitations to play over the reservation API, for the signed-in user.
    /// </summary>
    public class InvitePlayService : IInvitePlayService
    {
        /// <summary>
        /// Page size of the single sent-invites request, so only the first 100 invites of a
        /// reservation are fetched and cached.
        /// </summary>
        protected const int MaxInvitesPerReservation = 100;

        protected readonly ISocialReservationApiProvider reservationApiProvider;
        protected readonly ISocialProfileService socialProfileService;

        protected long? myProfileId;
        /// <summary>
        /// Keyed by InviteId and guarded by locking the dictionary itself, since answers read it
        /// from pool threads.
        /// </summary>
        protected readonly Dictionary<int, ReservationInviteDetail> receivedInvites = new Dictionary<int, ReservationInviteDetail>();
        protected readonly Dictionary<long, PaginationWrapper<ReservationInviteDetail>> invitesByReservation = new Dictionary<long, PaginationWrapper<ReservationInviteDetail>>();

        public event EventHandler<InviteResponseEventArgs> InviteResponseSuccess;
        public event EventHandler<ResponseErrorEventArgs[]> Error;
        public event EventHandler<int> CountRefreshed;

        public InvitePlayService(ISocialReservationApiProvider reservationApiProvider, ISocialProfileService socialProfileService)
        {
            this.reservationApiProvider = reservationApiProvider ?? throw new ArgumentNullException(nameof(reservationApiProvider));
            this.socialProfileService = socialProfileService ?? throw new ArgumentNullException(nameof(socialProfileService));
        }

        public virtual async Task<PaginationWrapper<ReservationInviteDetail>> GetReservationInvitesReceivedByProfileAsync(int pageNumber, int resultsPerPage, long? reservationId, IList<ReservationInviteStatus> statuses, DateTime? startDate, bool hideDismissed, bool refreshCount)
        {
            long myId = await GetMyProfileIdAsync();
            var result = Unwrap(await reservationApiProvider.GetReservationInvitesReceivedByProfileAsync(myId, pageNumber, resultsPerPage, reservationId, statuses, startDate, hideDismissed));
            lock (receivedInvites)
            {
                foreach (var invite in result?.Items ?? Enumerable.Empty<ReservationInviteDetail>())
                {
                    receivedInvites[invite.InviteId] = invite;
                }
            }
            // The count is announced only for the exact badge query: refreshCount set, a single
            // Pending status, dismissed invites hidden and no reservation filter, as
            // GetInvitesCountAsync asks; any other filter would give a different total.
            if (refreshCount && statuses?.Count == 1 && statuses[0] == ReservationInviteStatus.Pending && hideDismissed && reservationId == null)
            {
                CountRefreshed?.Invoke(this, result?.TotalResults ?? 0);
            }
            return result;
        }

        public virtual async Task<int> GetInvitesCountAsync()
        {
            // Page 1 of size 1 is enough because only TotalResults is used; refreshCount true
            // makes the call raise CountRefreshed as well.
            var page = await GetReservationInvitesReceivedByProfileAsync(1, 1, null, new List<ReservationInviteStatus> { ReservationInviteStatus.Pending }, null, true, true);
            return page?.TotalResults ?? 0;
        }

        public virtual void AcceptReservationInvite(int inviteId, bool isSplitPayment)
            => Respond(inviteId, ReservationInviteStatus.Accepted, () => reservationApiProvider.AcceptReservationInviteAsync(inviteId));

        public virtual void RejectReservationInvite(int inviteId, bool isSplitPayment)
            => Respond(inviteId, ReservationInviteStatus.Rejected, () => reservationApiProvider.RejectReservationInviteAsync(inviteId));

        /// <summary>
        /// A dismissed invite keeps its status; it only leaves the lists that hide dismissed ones.
        /// </summary>
        public virtual void SetReservationInviteDismissed(int inviteId, bool dismissed)
            => Respond(inviteId, null, () => reservationApiProvider.SetReservationInviteDismissedAsync(inviteId, dismissed));

        protected virtual void Respond(int inviteId, ReservationInviteStatus? newStatus, Func<Task<HttpQueryResponse>> call)
        {
            Task.Run(async () =>
            {
                try
                {
                    var response = await call();
                    if (!response.Success)
                    {
                        RaiseError(response.Error, response.StatusCode == 0 ? null : response.StatusCode);
                        return;
                    }

                    ReservationInviteDetail invite;
                    lock (receivedInvites)
                    {
                        receivedInvites.TryGetValue(inviteId, out invite);
                    }
                    // An invite never seen in a received page is reported as a stub holding only
                    // its id.
                    invite ??= new ReservationInviteDetail { InviteId = inviteId };
                    // Dismissing passes no status, so the invite keeps its own; the update changes
                    // the cached object itself, which pages already handed out also hold.
                    if (newStatus.HasValue) invite.Status = newStatus.Value;
                    InviteResponseSuccess?.Invoke(this, new InviteResponseEventArgs(invite));
                    // Refreshes the badge count after the success event; a failure here is caught
                    // below and reported as an error.
                    await GetInvitesCountAsync();
                }
                catch (Exception e)
                {
                    RaiseError(e, null);
                }
            });
        }

        public virtual async Task<PaginationWrapper<ReservationInviteDetail>> GetInvitesByReservationAsync(long reservationId, bool useCache)
        {
            lock (invitesByReservation)
            {
                // The lock is released before fetching, so two misses for one reservation can both
                // fetch and the later write wins; useCache false skips the read but still stores
                // the fresh result.
                if (useCache && invitesByReservation.TryGetValue(reservationId, out var cached)) return cached;
            }
            long myId = await GetMyProfileIdAsync();
            // Unwrap throws on failure, so a failed fetch leaves the cache untouched.
            var result = Unwrap(await reservationApiProvider.GetReservationInvitesSentByProfileAsync(myId, 1, MaxInvitesPerReservation, reservationId));
            lock (invitesByReservation)
            {
                invitesByReservation[reservationId] = result;
            }
            return result;
        }

        /// <summary>
        /// The reservation as its invite describes it; the signed-in user owns it when they sent the
        /// invite. A reservation nobody has invited to yet is read from the user's own reservations.
        /// </summary>
        public virtual async Task<ReservationData> GetReservationData(long reservationId)
        {
            long myId = await GetMyProfileIdAsync();
            var inviteResponse = await reservationApiProvider.GetReservationInviteByReservationAsync(reservationId);
            if (inviteResponse.Success && inviteResponse.Result != null)
            {
                var invite = inviteResponse.Result;
                var detail = invite.ReservationDetail;
                // The facility's TimeZoneOffset, in hours, becomes the date's offset while the
                // reservation time is kept as wall-clock time: 08:30 with offset -5.5 gives 08:30
                // -05:30; without a facility the offset is zero.
                var facility = detail?.FacilityDetail;
                // The signed-in user is Owner exactly when the invite's inviter id equals theirs;
                // missing reservation details fall back to 0, false and the default time.
                return new ReservationData
                {
                    Relationship = invite.InviterProfileId == myId ? InviteOwnership.Owner : InviteOwnership.Invitee,
                    Inviter = invite.InviterProfile,
                    PlayerCount = detail?.Players ?? 0,
                    Date = new DateTimeOffset(DateTime.SpecifyKind(detail?.Time ?? default, DateTimeKind.Unspecified), TimeSpan.FromHours((double)(facility?.TimeZoneOffset ?? 0m))),
                    IsSplitPayment = detail?.IsGroupReservation ?? false,
                    FacilityId = facility?.Id ?? 0
                };
            }
            // Also reached by a successful response with no result; every status but NotFound
            // throws here.
            if (inviteResponse.StatusCode != System.Net.HttpStatusCode.NotFound)
            {
                throw inviteResponse.Error ?? new Exception("Reservation invite request failed");
            }

            // This route always reports Owner, leaves Inviter unset, uses a zero offset and turns
            // a missing review id into 0.
            var reservation = Unwrap(await reservationApiProvider.GetReservationDetailAsync(reservationId));
            return new ReservationData
            {
                Relationship = InviteOwnership.Owner,
                PlayerCount = reservation.PlayerCount,
                Date = new DateTimeOffset(DateTime.SpecifyKind(reservation.Time, DateTimeKind.Unspecified), TimeSpan.Zero),
                IsSplitPayment = reservation.IsSplitPayment,
                FacilityId = reservation.FacilityID,
                ReviewId = reservation.ReviewID ?? 0
            };
        }

        public virtual async Task<bool> CreateReservationInviteAsync(long reservationId, IList<long> friendProfileIds, IList<string> emailAddresses, bool isSplitPayment)
        {
            long myId = await GetMyProfileIdAsync();
            var response = await reservationApiProvider.CreateReservationInviteAsync(new ReservationInviteCreationInfo
            {
                RequestorId = myId,
                ReservationId = reservationId,
                Friends = friendProfileIds ?? new List<long>(),
                EmailAddresses = emailAddresses ?? new List<string>()
            });
            // Dropped whether or not the create succeeded, so the next
            // GetInvitesByReservationAsync refetches; failure is returned as false, not thrown.
            ForgetReservation(reservationId);
            return response.Success;
        }

        /// <summary>
        /// E-mail invitees (no profile, or the negative ids the screens give them) are revoked by their
        /// invite detail, the others by profile.
        /// </summary>
        public virtual async Task<bool> RevokeReservationInviteByProfileIdAsync(IList<ReservationInviteDetail> invites)
        {
            bool allRevoked = true;
            // Invites are revoked one at a time and a failure does not stop the rest; the result
            // is true only if every call succeeded, so a null or empty list gives true.
            foreach (var invite in invites ?? new List<ReservationInviteDetail>())
            {
                var response = invite.IsByEmail
                    ? await reservationApiProvider.RevokeReservationInviteByInviteDetailIdAsync(invite.InviteId, invite.InviteDetailId)
                    : await reservationApiProvider.RevokeReservationInviteByProfileIdAsync(invite.InviteId, invite.InviteeProfile.ProfileId);
                allRevoked &= response.Success;
                // Each invite's reservation loses its cached sent list, even when that revoke
                // failed.
                ForgetReservation(invite.ReservationId);
            }
            return allRevoked;
        }

        public virtual void InvalidateCache()
        {
            myProfileId = null;
            lock (receivedInvites) receivedInvites.Clear();
            lock (invitesByReservation) invitesByReservation.Clear();
        }

        protected virtual void ForgetReservation(long reservationId)
        {
            lock (invitesByReservation) invitesByReservation.Remove(reservationId);
        }

        protected virtual async Task<long> GetMyProfileIdAsync()
        {
            // Asked each time: the profile service caches it per signed-in customer, so a new sign-in is not sent as the last one.
            myProfileId = await socialProfileService.GetSocialProfileId();
            return myProfileId ?? throw new AuthenticationRequiredException();
        }

        protected virtual void RaiseError(Exception error, System.Net.HttpStatusCode? statusCode)
            => Error?.Invoke(this, new[] { new ResponseErrorEventArgs(error, statusCode) });

        protected static T Unwrap<T>(HttpQueryResponse<T> response)
        {
            // A null response or one not marked successful throws its error, or a generic
            // exception when it has none; success can still return a null Result.
            if (response?.Success != true) throw response?.Error ?? new Exception("Reservation invite request failed");
            return response.Result;
        }
    }
}
