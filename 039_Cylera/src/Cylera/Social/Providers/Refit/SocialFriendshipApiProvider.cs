/*
 * Exposes the friendship operations of the social API to callers as HttpQueryResponse values
 * rather than thrown exceptions. Each method passes its arguments unchanged to the injected
 * client, awaits it, and wraps the payload in a response (or returns an empty response for calls
 * with no result). A Refit ApiException becomes a response built from the exception and its HTTP
 * status code. Any other exception becomes a response built from the exception alone. The client
 * is the only shared state, and the methods have no required call order.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Cylera.Social.Model;
using Refit;

namespace Cylera.Social.Providers.Refit
{
    public class SocialFriendshipApiProvider : ISocialFriendshipApiProvider
    {
        /// <summary>
        /// Client every call is delegated to. It is assigned once in the constructor and never
        /// replaced. It is protected so subclasses overriding the virtual methods can reach it
        /// directly. The constructor does not check for null, so a null client makes each call
        /// throw inside its try block, and the general catch turns that into an exception-only
        /// response.
        /// </summary>
        protected readonly ISocialFriendshipApiProviderRefit api;

        public SocialFriendshipApiProvider(ISocialFriendshipApiProviderRefit api)
        {
            this.api = api;
        }

        /// <summary>
        /// Whatever the client call yields is discarded, and a response built with no arguments
        /// marks completion. The ApiException clause must stay ahead of the general Exception
        /// clause, or HTTP failures would lose their status code.
        /// </summary>
        public virtual async Task<HttpQueryResponse> ApproveFriendRequestAsync(long friendRequestId)
        {
            try
            {
                await api.ApproveFriendRequestAsync(friendRequestId);
                return new HttpQueryResponse();
            }
            catch (ApiException apiException)
            {
                // Refit raises ApiException when the HTTP status is not a success. Passing its
                // StatusCode lets callers tell, for example, a 404 from a 500.
                return new HttpQueryResponse(apiException, apiException.StatusCode);
            }
            catch (Exception e)
            {
                // Failures that are not ApiException, such as a connection error, end up here and
                // carry no status code.
                return new HttpQueryResponse(e);
            }
        }

        /// <summary>
        /// Both ids reach the client in the same order they arrive here. No check is made that they
        /// differ or are positive.
        /// </summary>
        public virtual async Task<HttpQueryResponse> DeleteFriendForProfileAsync(long profileId, long friendIdToDelete)
        {
            try
            {
                await api.DeleteFriendForProfileAsync(profileId, friendIdToDelete);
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
        /// The token goes to the client unchecked, so a null or empty token is left to the client
        /// and the server to reject.
        /// </summary>
        public virtual async Task<HttpQueryResponse<FriendRequest>> GetFriendRequestByTokenAsync(string token)
        {
            try
            {
                // The client's result is wrapped as is, with no null check.
                FriendRequest friendRequest = await api.GetFriendRequestByTokenAsync(token);
                return new HttpQueryResponse<FriendRequest>(friendRequest);
            }
            catch (ApiException apiException)
            {
                return new HttpQueryResponse<FriendRequest>(apiException, apiException.StatusCode);
            }
            catch (Exception e)
            {
                return new HttpQueryResponse<FriendRequest>(e);
            }
        }

        /// <summary>
        /// Yields a single FriendRequest, not a list, even though requests in either direction
        /// match.
        /// </summary>
        public virtual async Task<HttpQueryResponse<FriendRequest>> GetFriendRequestSentToOrFromProfileAsync(long profileId)
        {
            try
            {
                FriendRequest friendRequest = await api.GetFriendRequestSentToOrFromProfileAsync(profileId);
                return new HttpQueryResponse<FriendRequest>(friendRequest);
            }
            catch (ApiException apiException)
            {
                return new HttpQueryResponse<FriendRequest>(apiException, apiException.StatusCode);
            }
            catch (Exception e)
            {
                return new HttpQueryResponse<FriendRequest>(e);
            }
        }

        /// <summary>
        /// Paging values are forwarded without range checks. The result is a plain list, unlike the
        /// two request-listing methods below, which return a PaginationWrapper.
        /// </summary>
        public virtual async Task<HttpQueryResponse<IList<ProfileDetails>>> GetFriendsForProfileAsync(long profileId, int pageNumber, int resultsPerPage)
        {
            try
            {
                IList<ProfileDetails> profiles = await api.GetFriendsForProfileAsync(profileId, pageNumber, resultsPerPage);
                return new HttpQueryResponse<IList<ProfileDetails>>(profiles);
            }
            catch (ApiException apiException)
            {
                return new HttpQueryResponse<IList<ProfileDetails>>(apiException, apiException.StatusCode);
            }
            catch (Exception e)
            {
                return new HttpQueryResponse<IList<ProfileDetails>>(e);
            }
        }

        public virtual async Task<HttpQueryResponse> RejectFriendRequestAsync(long friendRequestId)
        {
            try
            {
                await api.RejectFriendRequestAsync(friendRequestId);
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
        /// The request object goes to the client unchanged. The FriendRequest the client returns is
        /// what ends up in the response.
        /// </summary>
        public virtual async Task<HttpQueryResponse<FriendRequest>> SendFriendRequestAsync(FriendRequestCreate request)
        {
            try
            {
                FriendRequest friendRequest = await api.SendFriendRequestAsync(request);
                return new HttpQueryResponse<FriendRequest>(friendRequest);
            }
            catch (ApiException apiException)
            {
                return new HttpQueryResponse<FriendRequest>(apiException, apiException.StatusCode);
            }
            catch (Exception e)
            {
                return new HttpQueryResponse<FriendRequest>(e);
            }
        }

        /// <summary>
        /// Covers requests received by profileId. GetFriendRequestsSentByProfileAsync is its
        /// counterpart for requests the profile sent, with the same paging arguments.
        /// </summary>
        public virtual async Task<HttpQueryResponse<PaginationWrapper<FriendRequest>>> GetFriendRequestsSentToProfileAsync(long profileId, int pageNumber, int resultsPerPage)
        {
            try
            {
                var friendRequests = await api.GetFriendRequestsSentToProfileAsync(profileId, pageNumber, resultsPerPage);
                return new HttpQueryResponse<PaginationWrapper<FriendRequest>>(friendRequests);
            }
            catch (ApiException apiException)
            {
                return new HttpQueryResponse<PaginationWrapper<FriendRequest>>(apiException, apiException.StatusCode);
            }
            catch (Exception e)
            {
                return new HttpQueryResponse<PaginationWrapper<FriendRequest>>(e);
            }
        }

        public virtual async Task<HttpQueryResponse<PaginationWrapper<FriendRequest>>> GetFriendRequestsSentByProfileAsync(long profileId, int pageNumber, int resultsPerPage)
        {
            try
            {
                var friendRequests = await api.GetFriendRequestsSentByProfileAsync(profileId, pageNumber, resultsPerPage);
                return new HttpQueryResponse<PaginationWrapper<FriendRequest>>(friendRequests);
            }
            catch (ApiException apiException)
            {
                return new HttpQueryResponse<PaginationWrapper<FriendRequest>>(apiException, apiException.StatusCode);
            }
            catch (Exception e)
            {
                return new HttpQueryResponse<PaginationWrapper<FriendRequest>>(e);
            }
        }
    }
}
