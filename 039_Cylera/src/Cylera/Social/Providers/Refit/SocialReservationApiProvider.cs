/*
 * Wraps the reservation-invite calls of the social API, turning each outcome into an
 * HttpQueryResponse instead of letting exceptions escape. Each method forwards its arguments to
 * the injected client, with two adaptations. Optional status filters are flattened by ToStringList
 * into one separator-joined string of numeric enum values. A dismissed flag is wrapped into a
 * ReservationInviteDismissInfo body. An ApiException becomes a response carrying its HTTP status
 * code, and any other exception a response carrying only the exception. Besides the client, the
 * only shared state is the separator, which ToStringList reads on each call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Cylera.Social.Model;
using CyleRa.Mobile.Models.DataContracts;
using Refit;

namespace Cylera.Social.Providers.Refit
{
    public class SocialReservationApiProvider : ISocialReservationApiProvider
    {
        /// <summary>
        /// Client every call is delegated to. It is set once in the constructor, with no null
        /// check.
        /// </summary>
        protected readonly ISocialReservationApiProviderRefit api;

        /// <summary>
        /// The default separator is the pipe character. Callers can change it through
        /// StatusSeparator.
        /// </summary>
        private char statusSeparator = '|';

        /// <summary>
        /// ToStringList reads this on each call, so a change applies to every later filtered query
        /// on this instance. The value is not validated, and a separator that also appears inside a
        /// digit string would make the joined list ambiguous.
        /// </summary>
        public char StatusSeparator
        {
            get { return statusSeparator; }
            set { statusSeparator = value; }
        }

        public SocialReservationApiProvider(ISocialReservationApiProviderRefit api)
        {
            this.api = api;
        }

        public virtual async Task<HttpQueryResponse> AcceptReservationInviteAsync(long inviteId)
        {
            try
            {
                await api.AcceptReservationInviteAsync(inviteId);
                return new HttpQueryResponse();
            }
            catch (ApiException apiException)
            {
                return new HttpQueryResponse(apiException, apiException.StatusCode);
            }
            catch (Exception e)
            {
                return new HttpQueryResponse(e);
            }
        }

        /// <summary>
        /// The client yields the new invite's id as a long, which is wrapped directly. If the call
        /// fails, the response carries no id.
        /// </summary>
        public virtual async Task<HttpQueryResponse<long>> CreateReservationInviteAsync(ReservationInviteCreationInfo reservationInviteCreationInfo)
        {
            try
            {
                var reservationInvitateionId = await api.CreateReservationInviteAsync(reservationInviteCreationInfo);
                return new HttpQueryResponse<long>(reservationInvitateionId);
            }
            catch (ApiException apiException)
            {
                return new HttpQueryResponse<long>(apiException, apiException.StatusCode);
            }
            catch (Exception e)
            {
                return new HttpQueryResponse<long>(e);
            }
        }

        /// <summary>
        /// The status filter is optional. Left null or empty, it becomes a null string rather than
        /// an empty one (see ToStringList).
        /// </summary>
        public virtual async Task<HttpQueryResponse<PaginationWrapper<ReservationInviteDetail>>> GetReservationInviteDetailsAsync(long inviteId,
                int pageNumber, int resultsPerPage, IList<ReservationInviteStatus> reservationInviteStatusList = null)
        {
            try
            {
                // The conversion runs inside the try block, so any exception it raises is returned
                // as an exception-only response instead of being thrown.
                var list = ToStringList(reservationInviteStatusList);
                var inviteDetails = await api.GetReservationInviteDetailsAsync(inviteId, pageNumber, resultsPerPage, list);
                return new HttpQueryResponse<PaginationWrapper<ReservationInviteDetail>>(inviteDetails);
            }
            catch (ApiException apiException)
            {
                return new HttpQueryResponse<PaginationWrapper<ReservationInviteDetail>>(apiException, apiException.StatusCode);
            }
            catch (Exception e)
            {
                return new HttpQueryResponse<PaginationWrapper<ReservationInviteDetail>>(e);
            }
        }

        /// <summary>
        /// The optional filters (reservationId, statuses, startDate, hideDismissed) are each
        /// forwarded even when null. Of these, only the status list is reshaped first.
        /// </summary>
        public virtual async Task<HttpQueryResponse<PaginationWrapper<ReservationInviteDetail>>> GetReservationInvitesReceivedByProfileAsync(long profileId,
                int pageNumber, int resultsPerPage, long? reservationId = null,
                IList<ReservationInviteStatus> reservationInviteStatusList = null, DateTime? startDate = null, bool? hideDismissed = null)
        {
            try
            {
                var list = ToStringList(reservationInviteStatusList);
                // The null-conditional on hideDismissed keeps null as null. Otherwise
                // bool.ToString produces "True" or "False", and that text is what the client
                // receives.
                var inviteDetails = await api.GetReservationInvitesReceivedByProfileAsync(profileId, pageNumber, resultsPerPage,
                                    reservationId, list, startDate, hideDismissed?.ToString());
                return new HttpQueryResponse<PaginationWrapper<ReservationInviteDetail>>(inviteDetails);
            }
            catch (ApiException apiException)
            {
                return new HttpQueryResponse<PaginationWrapper<ReservationInviteDetail>>(apiException, apiException.StatusCode);
            }
            catch (Exception e)
            {
                return new HttpQueryResponse<PaginationWrapper<ReservationInviteDetail>>(e);
            }
        }

        /// <summary>
        /// Same as the received-invites query except that there is no hideDismissed filter. The
        /// status list is converted the same way.
        /// </summary>
        public virtual async Task<HttpQueryResponse<PaginationWrapper<ReservationInviteDetail>>> GetReservationInvitesSentByProfileAsync(long profileId,
                int pageNumber, int resultsPerPage, long? reservationId = null,
                IList<ReservationInviteStatus> reservationInviteStatusList = null, DateTime? startDate = null)
        {
            try
            {
                var list = ToStringList(reservationInviteStatusList);
                var inviteDetails = await api.GetReservationInvitesSentByProfileAsync(profileId,
                                    pageNumber, resultsPerPage, reservationId, list, startDate);
                return new HttpQueryResponse<PaginationWrapper<ReservationInviteDetail>>(inviteDetails);
            }
            catch (ApiException apiException)
            {
                return new HttpQueryResponse<PaginationWrapper<ReservationInviteDetail>>(apiException, apiException.StatusCode);
            }
            catch (Exception e)
            {
                return new HttpQueryResponse<PaginationWrapper<ReservationInviteDetail>>(e);
            }
        }

        public virtual async Task<HttpQueryResponse> RejectReservationInviteAsync(long inviteId)
        {
            try
            {
                await api.RejectReservationInviteAsync(inviteId);
                return new HttpQueryResponse();
            }
            catch (ApiException apiException)
            {
                return new HttpQueryResponse(apiException, apiException.StatusCode);
            }
            catch (Exception e)
            {
                return new HttpQueryResponse(e);
            }
        }

        /// <summary>
        /// The bool is not sent on its own. It is wrapped in a ReservationInviteDismissInfo object,
        /// so one method serves both dismissing (true) and un-dismissing (false).
        /// </summary>
        public virtual async Task<HttpQueryResponse> SetReservationInviteDismissedAsync(long inviteId, bool dismissed)
        {
            try
            {
                await api.SetReservationInviteDismissedAsync(inviteId, new ReservationInviteDismissInfo
                {
                    DismissedStatus = dismissed
                });
                return new HttpQueryResponse();
            }
            catch (ApiException apiException)
            {
                return new HttpQueryResponse(apiException, apiException.StatusCode);
            }
            catch (Exception e)
            {
                return new HttpQueryResponse(e);
            }
        }

        /// <summary>
        /// The second id names the friend's profile. The next method instead identifies the same
        /// revocation by an invite-detail id.
        /// </summary>
        public virtual async Task<HttpQueryResponse> RevokeReservationInviteByProfileIdAsync(long inviteId, long friendId)
        {
            try
            {
                await api.RevokeReservationInviteByProfileIdAsync(inviteId, friendId);
                return new HttpQueryResponse();
            }
            catch (ApiException apiException)
            {
                return new HttpQueryResponse(apiException, apiException.StatusCode);
            }
            catch (Exception e)
            {
                return new HttpQueryResponse(e);
            }
        }

        public virtual async Task<HttpQueryResponse> RevokeReservationInviteByInviteDetailIdAsync(long inviteId, long inviteDetailId)
        {
            try
            {
                // The client method is named RevokeReservationInviteByDetailIdAsync, which differs
                // from this wrapper's name.
                await api.RevokeReservationInviteByDetailIdAsync(inviteId, inviteDetailId);
                return new HttpQueryResponse();
            }
            catch (ApiException apiException)
            {
                return new HttpQueryResponse(apiException, apiException.StatusCode);
            }
            catch (Exception e)
            {
                return new HttpQueryResponse(e);
            }
        }

        /// <summary>
        /// Yields a ReservationDetailSanitized, wrapped as the client returns it.
        /// </summary>
        public virtual async Task<HttpQueryResponse<ReservationDetailSanitized>> GetReservationDetailAsync(long reservationid)
        {
            try
            {
                var result = await api.GetReservationDetailAsync(reservationid);
                return new HttpQueryResponse<ReservationDetailSanitized>(result);
            }
            catch (ApiException apiException)
            {
                return new HttpQueryResponse<ReservationDetailSanitized>(apiException, apiException.StatusCode);
            }
            catch (Exception e)
            {
                return new HttpQueryResponse<ReservationDetailSanitized>(e);
            }
        }

        /// <summary>
        /// Yields a single ReservationInviteDetailBase for the reservation id, not a paged list.
        /// </summary>
        public virtual async Task<HttpQueryResponse<ReservationInviteDetailBase>> GetReservationInviteByReservationAsync(long reservationId)
        {
            try
            {
                var result = await api.GetReservationInviteByReservationAsync(reservationId);
                return new HttpQueryResponse<ReservationInviteDetailBase>(result);
            }
            catch (ApiException apiException)
            {
                return new HttpQueryResponse<ReservationInviteDetailBase>(apiException, apiException.StatusCode);
            }
            catch (Exception e)
            {
                return new HttpQueryResponse<ReservationInviteDetailBase>(e);
            }
        }

        /// <summary>
        /// Virtual so a subclass can change how status filters are encoded. Null, an empty list, or
        /// a result that is only whitespace all return null.
        /// </summary>
        public virtual string ToStringList(IList<ReservationInviteStatus> reservationInviteStatus)
        {
            // For an enum backed by int, GetHashCode returns the numeric value, so this yields the
            // statuses as integers. A null list becomes an empty sequence instead of throwing.
            var statusList = (reservationInviteStatus?.Select(x => x.GetHashCode()) ?? Enumerable.Empty<int>());
            // For example, statuses with values 1 and 3 and the default separator produce "1|3",
            // and a single status with value 2 produces "2". An empty sequence produces an empty
            // string.
            var statusString = string.Join(StatusSeparator.ToString(), statusList);
            // An empty join is mapped to null, so callers never receive an empty filter string.
            return string.IsNullOrWhiteSpace(statusString) ? null : statusString;
        }
    }
}
