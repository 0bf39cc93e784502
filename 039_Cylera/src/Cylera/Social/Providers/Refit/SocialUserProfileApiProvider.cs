/*
 * Adapts ISocialUserProfileApiProviderRefit to ISocialUserProfileApiProvider. Every method
 * forwards to one Refit call and turns the outcome into an HttpQueryResponse, so failures come
 * back as values rather than exceptions. A reply becomes the response payload, and a void call
 * yields an empty response. An ApiException is wrapped with the server's status code, and any
 * other exception is wrapped without one. The class keeps no state beyond the injected Refit
 * client, so calls do not depend on each other's order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Cylera.Social.Model;
using Refit;

namespace Cylera.Social.Providers.Refit
{
    public class SocialUserProfileApiProvider : ISocialUserProfileApiProvider
    {
        /// <summary>
        /// Protected so that subclasses can issue calls through the same Refit client.
        /// </summary>
        protected readonly ISocialUserProfileApiProviderRefit api;

        public SocialUserProfileApiProvider(ISocialUserProfileApiProviderRefit api)
        {
            // No null check is made here. A null client surfaces only at call time, as a
            // NullReferenceException that the general catch turns into a failed response.
            this.api = api;
        }

        public async Task<HttpQueryResponse> AddProfileAsync(ProfileCreationInfo profile)
        {
            try
            {
                // The awaited call either completes or throws. Reaching the next line means the
                // server accepted the request.
                await api.AddProfileAsync(profile);
                return new HttpQueryResponse();
            }
            catch (ApiException e)
            {
                // Keeping the status code lets callers tell server replies such as a 404 apart
                // from failures that never produced one.
                return new HttpQueryResponse(e, e.StatusCode);
            }
            catch (Exception e)
            {
                // This branch catches everything else, including errors raised before any request
                // is sent.
                return new HttpQueryResponse(e);
            }
        }

        public async Task<HttpQueryResponse<ProfileDetails>> GetProfileAsync(long profileId)
        {
            try
            {
                // Both profile lookups send the same fixed expand value, so the request reads
                // expand=BookingMetrics.
                var options = new string[] { "BookingMetrics" };
                // Because startDate is null, Refit drops it and no startDate appears in the query.
                string startDate = null;
                var result = await api.GetProfileByIdAsync(profileId, options, startDate);
                return new HttpQueryResponse<ProfileDetails>(result);
            }
            catch (ApiException e)
            {
                return new HttpQueryResponse<ProfileDetails>(e, e.StatusCode);
            }
            catch (Exception e)
            {
                return new HttpQueryResponse<ProfileDetails>(e);
            }
        }

        public async Task<HttpQueryResponse<ProfileDetails>> GetProfileByCustomerIdAsync(string customerId)
        {
            try
            {
              
                var options = new string[] { "BookingMetrics" };
                string startDate = null;
                // Same expand and startDate handling as GetProfileAsync, but the customer id is a
                // string placed in the /by/type/customer/ route.
                var result = await api.GetProfileByCustomerIdAsync(customerId, options, startDate);
                return new HttpQueryResponse<ProfileDetails>(result);
            }
            catch (ApiException e)
            {
                return new HttpQueryResponse<ProfileDetails>(e, e.StatusCode);
            }
            catch (Exception e)
            {
                return new HttpQueryResponse<ProfileDetails>(e);
            }
        }

        public async Task<HttpQueryResponse<ProfileDetails>> GetProfileByTypeAndReferenceIdAsync(int typeId, long referenceId)
        {
            try
            {
                // The int typeId widens implicitly to the long the Refit method takes, so any int
                // value passes unchanged.
                var result = await api.GetProfileByTypeAndReferenceIdAsync(typeId, referenceId);
                return new HttpQueryResponse<ProfileDetails>(result);
            }
            catch (ApiException e)
            {
                return new HttpQueryResponse<ProfileDetails>(e, e.StatusCode);
            }
            catch (Exception e)
            {
                return new HttpQueryResponse<ProfileDetails>(e);
            }
        }

        public async Task<HttpQueryResponse<IList<ProfileDetails>>> GetProfilesAsync(IEnumerable<int> ids)
        {
            try
            {
                // For example, ids {4, 9, 15} becomes ids=4,9,15, and an empty sequence becomes an
                // empty ids value. A null sequence makes string.Join throw ArgumentNullException,
                // which the general catch returns as a failure.
                var result = await api.GetProfilesByIdsAsync(string.Join(",", ids));
                return new HttpQueryResponse<IList<ProfileDetails>>(result);
            }
            catch (ApiException e)
            {
                return new HttpQueryResponse<IList<ProfileDetails>>(e, e.StatusCode);
            }
            catch (Exception e)
            {
                return new HttpQueryResponse<IList<ProfileDetails>>(e);
            }
        }

        public async Task<HttpQueryResponse<IList<ProfileDetails>>> SearchProfilesAsync(string searchText, int pageNumber, int resultsPerPage)
        {
            try
            {
                // This overload calls the only search endpoint without CustomerTokenHeader.
                var result = await api.SearchProfilesAsync(searchText, pageNumber, resultsPerPage);
                return new HttpQueryResponse<IList<ProfileDetails>>(result);
            }
            catch (ApiException e)
            {
                return new HttpQueryResponse<IList<ProfileDetails>>(e, e.StatusCode);
            }
            catch (Exception e)
            {
                return new HttpQueryResponse<IList<ProfileDetails>>(e);
            }
        }

        public async Task<HttpQueryResponse<IList<ProfileDetails>>> SearchProfilesAsync(string searchText, int pageNumber, int resultsPerPage, long profileId)
        {
            try
            {
                // The long argument selects the ProfileId search. An int variable also binds here,
                // because int converts implicitly to long but not to string.
                var result = await api.SearchProfilesBySocialProfileIdAsync(searchText, pageNumber, resultsPerPage, profileId);
                return new HttpQueryResponse<IList<ProfileDetails>>(result);
            }
            catch (ApiException e)
            {
                return new HttpQueryResponse<IList<ProfileDetails>>(e, e.StatusCode);
            }
            catch (Exception e)
            {
                return new HttpQueryResponse<IList<ProfileDetails>>(e);
            }
        }

        public async Task<HttpQueryResponse<IList<ProfileDetails>>> SearchProfilesAsync(string searchText, int pageNumber, int resultsPerPage, string customerId)
        {
            try
            {
                // The string argument selects the CustomerId search. A call passing null as the
                // fourth argument resolves here, since null cannot convert to long.
                var result = await api.SearchProfilesByCustomerIdAsync(searchText, pageNumber, resultsPerPage, customerId);
                return new HttpQueryResponse<IList<ProfileDetails>>(result);
            }
            catch (ApiException e)
            {
                return new HttpQueryResponse<IList<ProfileDetails>>(e, e.StatusCode);
            }
            catch (Exception e)
            {
                return new HttpQueryResponse<IList<ProfileDetails>>(e);
            }
        }

        public async Task<HttpQueryResponse> UpdateProfileAsync(long profileId, ProfileUpdateInfo profile)
        {
            try
            {
                // Nothing is returned on success, so the response carries no payload.
                await api.UpdateProfileAsync(profileId, profile);
                return new HttpQueryResponse();
            }
            catch (ApiException e)
            {
                return new HttpQueryResponse(e, e.StatusCode);
            }
            catch (Exception e)
            {
                return new HttpQueryResponse(e);
            }
        }

        public async Task<HttpQueryResponse<PaginationWrapper<ProfileDetails>>> GetFriendSuggestionsByProfileIdAsync(long profileId, int pageNumber, int resultsPerPage)
        {
            try
            {
                // The paging wrapper from the server is passed through unchanged as the payload.
                var result = await api.GetFriendSuggestionsByProfileIdAsync(profileId, pageNumber, resultsPerPage);
                return new HttpQueryResponse<PaginationWrapper<ProfileDetails>>(result);
            }
            catch (ApiException e)
            {
                return new HttpQueryResponse<PaginationWrapper<ProfileDetails>>(e, e.StatusCode);
            }
            catch (Exception e)
            {
                return new HttpQueryResponse<PaginationWrapper<ProfileDetails>>(e);
            }
        }

        public async Task<HttpQueryResponse> DeleteFriendSuggestionByProfileIdAsync(long profileId, long rejectedProfileId)
        {
            try
            {
                // The two ids fill the route
                // /social/profiles/{profileId}/friend-suggestions/{rejectedProfileId} of a DELETE
                // request.
                await api.DeleteFriendSuggestionByProfileIdAsync(profileId, rejectedProfileId);
                return new HttpQueryResponse();
            }
            catch (ApiException e)
            {
                return new HttpQueryResponse(e, e.StatusCode);
            }
            catch (Exception e)
            {
                return new HttpQueryResponse(e);
            }
        }

        public async Task<HttpQueryResponse<PaginationWrapper<ProfileDetails>>> GetFriendListBySocialProfileIdAsync(long profileId, int pageNumber, int resultsPerPage)
        {
            try
            {
                // This reads the paged friend list from the profile API.
                // ISocialFriendshipApiProviderRefit.GetFriendsForProfileAsync hits the same path
                // but returns a bare list.
                var result = await api.GetFriendListBySocialProfileIdAsync(profileId, pageNumber, resultsPerPage);
                return new HttpQueryResponse<PaginationWrapper<ProfileDetails>>(result);
            }
            catch (ApiException e)
            {
                return new HttpQueryResponse<PaginationWrapper<ProfileDetails>>(e, e.StatusCode);
            }
            catch (Exception e)
            {
                return new HttpQueryResponse<PaginationWrapper<ProfileDetails>>(e);
            }
        }
    }
}
