/*
 * Runs friend-request and friendship operations for the signed-in user through the friendship and
 * profile API providers. The void operations hand their work to Run, which first resolves the
 * user's profile id through the profile service and then runs on the thread pool, so their outcome
 * comes back only as events raised on a pool thread. The Task-returning methods instead throw on
 * failure and return values to the caller. Accepting or rejecting a request also refreshes the
 * pending-request count, which is announced through CountRefreshed.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Cylera.Mobile.Services.Common.Models;
using Cylera.Social.Model;
using CyleRa.Social.Services;

namespace Cylera.Social.Services
{
    /// <summary>
    /// Friend requests, friends and suggestions of the signed-in user over the friendship and
    /// profile APIs. Results and failures of the void calls are raised as events.
    /// </summary>
    public class FriendRequestService : IFriendRequestService
    {
        protected readonly ISocialFriendshipApiProvider friendshipApiProvider;
        protected readonly ISocialUserProfileApiProvider profileApiProvider;
        protected readonly ISocialProfileService socialProfileService;

        public event EventHandler<FriendRequest> FriendRequestResponse;
        public event EventHandler<PaginationWrapper<ProfileDetails>> FriendListResponse;
        public event EventHandler<PaginationWrapper<ProfileDetails>> FriendSuggestionsResponse;
        public event EventHandler DeleteFriendResponse;
        public event EventHandler DeleteFriendSuggestionsResponse;
        public event EventHandler<ResponseErrorEventArgs> Error;
        public event EventHandler UserNotAuthenticatedError;
        public event EventHandler<int> CountRefreshed;

        public FriendRequestService(ISocialFriendshipApiProvider friendshipApiProvider, ISocialUserProfileApiProvider profileApiProvider, ISocialProfileService socialProfileService)
        {
            // All three collaborators are required; a null one fails construction instead of a
            // later call.
            this.friendshipApiProvider = friendshipApiProvider ?? throw new ArgumentNullException(nameof(friendshipApiProvider));
            this.profileApiProvider = profileApiProvider ?? throw new ArgumentNullException(nameof(profileApiProvider));
            this.socialProfileService = socialProfileService ?? throw new ArgumentNullException(nameof(socialProfileService));
        }

        public virtual void SendFriendRequestByProfileId(long profileId) => Run(async myId =>
        {
            // The invitee is named by the profile id as text, the inviter by the id Run resolved.
            var request = new FriendRequestCreate
            {
                Type = FriendRequestCreateTypeEnum.ProfileId,
                InviteeInfo = profileId.ToString(),
                InviterProfileId = myId
            };
            var response = await friendshipApiProvider.SendFriendRequestAsync(request);
            if (Failed(response)) return;
            FriendRequestResponse?.Invoke(this, response.Result);
        });

        public virtual void AcceptFriendRequest(long friendRequestId) => Answer(friendRequestId, true);

        public virtual void RejectFriendRequest(long friendRequestId) => Answer(friendRequestId, false);

        protected virtual void Answer(long friendRequestId, bool accept) => Run(async _ =>
        {
            var response = accept
                ? await friendshipApiProvider.ApproveFriendRequestAsync(friendRequestId)
                : await friendshipApiProvider.RejectFriendRequestAsync(friendRequestId);
            if (Failed(response)) return;
            // The event carries a request built here with only its id and new status, not the
            // server's copy.
            FriendRequestResponse?.Invoke(this, new FriendRequest
            {
                FriendRequestId = friendRequestId,
                Status = accept ? FriendRequestStatus.Accepted : FriendRequestStatus.Rejected
            });
            // Runs after the response event; if this count fetch fails, Run reports it through
            // Error even though the answer itself succeeded.
            await GetPendingFriendRequestCountAsync();
        });

        public virtual void DeleteFriend(long friendProfileId) => Run(async myId =>
        {
            if (Failed(await friendshipApiProvider.DeleteFriendForProfileAsync(myId, friendProfileId))) return;
            DeleteFriendResponse?.Invoke(this, EventArgs.Empty);
        });

        public virtual void LoadFriendList(int pageNumber, int resultsPerPage, long? profileId = null) => Run(async myId =>
        {
            // With no profileId the signed-in user's own friends are listed.
            var response = await profileApiProvider.GetFriendListBySocialProfileIdAsync(profileId ?? myId, pageNumber, resultsPerPage);
            if (Failed(response)) return;
            FriendListResponse?.Invoke(this, WithPage(response.Result, pageNumber));
        });

        public virtual void LoadFriendSuggestions(int pageNumber, int resultsPerPage) => Run(async myId =>
        {
            var response = await profileApiProvider.GetFriendSuggestionsByProfileIdAsync(myId, pageNumber, resultsPerPage);
            if (Failed(response)) return;
            FriendSuggestionsResponse?.Invoke(this, WithPage(response.Result, pageNumber));
        });

        public virtual void DeleteFriendSuggestion(long rejectedProfileId) => Run(async myId =>
        {
            // As with DeleteFriend, success raises an event with no data, so handlers must track
            // which profile they removed.
            if (Failed(await profileApiProvider.DeleteFriendSuggestionByProfileIdAsync(myId, rejectedProfileId))) return;
            DeleteFriendSuggestionsResponse?.Invoke(this, EventArgs.Empty);
        });

        public virtual async Task<FriendRequest> GetPendingFriendRequest(long profileId)
        {
            var response = await friendshipApiProvider.GetFriendRequestSentToOrFromProfileAsync(profileId);
            // NotFound means no request exists between the two users and returns null; any other
            // failure is thrown.
            if (response.StatusCode == System.Net.HttpStatusCode.NotFound) return null;
            if (!response.Success) throw response.Error;
            // A request that exists but is no longer Pending also yields null.
            return response.Result?.Status == FriendRequestStatus.Pending ? response.Result : null;
        }

        public virtual async Task<PaginationWrapper<FriendRequest>> GetPendingFriendRequestAsync(int pageNumber, int resultsPerPage)
        {
            long myId = await GetMyProfileIdAsync();
            var response = await friendshipApiProvider.GetFriendRequestsSentToProfileAsync(myId, pageNumber, resultsPerPage);
            if (!response.Success) throw response.Error;
            return response.Result;
        }

        public virtual async Task<int> GetPendingFriendRequestCountAsync()
        {
            // Asks for page 1 with one result per page and keeps only TotalResults, so a single
            // row is fetched to learn the count; a null page counts as 0.
            var page = await GetPendingFriendRequestAsync(1, 1);
            int count = page?.TotalResults ?? 0;
            CountRefreshed?.Invoke(this, count);
            return count;
        }

        public virtual void InvalidateCache() => myProfileId = null;

        /// <summary>
        /// Last id read by GetMyProfileIdAsync; every read overwrites it, and a null read leaves it
        /// null.
        /// </summary>
        protected long? myProfileId;

        /// <summary>
        /// The signed-in user's profile id; throws AuthenticationRequiredException without one.
        /// </summary>
        protected virtual async Task<long> GetMyProfileIdAsync()
        {
            // Asked each time: the profile service caches it per signed-in customer, so a new sign-in is not sent as the last one.
            myProfileId = await socialProfileService.GetSocialProfileId();
            return myProfileId ?? throw new AuthenticationRequiredException();
        }

        /// <summary>
        /// Runs a call for the signed-in user off the caller's thread and turns its failures into
        /// events.
        /// </summary>
        protected virtual void Run(Func<long, Task> call)
        {
            // Fire-and-forget: the caller returns before the call starts, and no exception escapes
            // the task because both catches turn it into an event.
            Task.Run(async () =>
            {
                try
                {
                    // The id is resolved inside the try so a missing sign-in becomes
                    // UserNotAuthenticatedError instead of Error.
                    await call(await GetMyProfileIdAsync());
                }
                catch (AuthenticationRequiredException)
                {
                    UserNotAuthenticatedError?.Invoke(this, EventArgs.Empty);
                }
                catch (Exception e)
                {
                    Error?.Invoke(this, new ResponseErrorEventArgs(e));
                }
            });
        }

        protected virtual bool Failed(HttpQueryResponse response)
        {
            if (response.Success) return false;
            // A StatusCode of 0 is passed on as null, so handlers see no status rather than 0.
            Error?.Invoke(this, new ResponseErrorEventArgs(response.Error, response.StatusCode == 0 ? null : response.StatusCode));
            return true;
        }

        protected static PaginationWrapper<ProfileDetails> WithPage(PaginationWrapper<ProfileDetails> result, int pageNumber)
        {
            // Handlers always get a wrapper with a non-null Items list and Page set to the
            // requested page; for example a null result for LoadFriendList(3, 20) becomes an empty
            // wrapper with Page 3.
            result ??= new PaginationWrapper<ProfileDetails>();
            result.Items ??= new List<ProfileDetails>();
            result.Page = pageNumber;
            return result;
        }
    }
}
