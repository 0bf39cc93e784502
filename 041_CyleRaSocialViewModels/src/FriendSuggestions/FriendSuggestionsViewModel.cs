/*
 * A view model that pages through friend suggestions from the friend-request service and hands
 * results, errors and busy state to a view manager, routing every view call through the manager's
 * main-thread invoker. Initialize resets the page, clears the service cache and subscribes the
 * handlers; Dispose removes the same five subscriptions. LoadFriendSuggestions only sends a
 * request, and the reply arrives in OnFriendSuggestionsResponse, which wraps each profile in a
 * SearchItem whose callbacks send a friend request or select the profile. SendFriendRequest marks
 * the cached relationship as pending and remembers the profile id; OnFriendRequestResponse clears
 * it and OnError rolls it back.
 */
using System;
using Cylera.Mobile.Services;
using Cylera.Social.Model;
using CyleRa.Social.ViewModels.SearchFriend;
using CyleRa.Social.ViewModels.Friends;
using CyleRa.Social.ViewModels.Utils;
using System.Linq;
using Cylera.Social.Services;

namespace CyleRa.Social.ViewModels.FriendSuggestions
{
    public class FriendSuggestionsViewModel : IDisposable
    {
        protected readonly IFriendSuggestionsViewManager viewManager;
        protected readonly IFriendSuggestionsServiceProvider serviceProvider;
        /// <summary>
        /// One-based page last requested; the response handler compares it with TotalPages to tell
        /// the view whether more pages exist.
        /// </summary>
        protected int page;
        protected readonly int resultsPerPage;

        /// <summary>The golfer whose friend request is on its way, shown as pending until it is refused.</summary>
        protected long? requestedProfileId;

        public FriendSuggestionsViewModel(IFriendSuggestionsViewManager viewManager, IFriendSuggestionsServiceProvider serviceProvider, int resultsPerPage = 10)
        {
            this.viewManager = viewManager;
            this.serviceProvider = serviceProvider;
            this.resultsPerPage = resultsPerPage;
        }

        /// <summary>
        /// With loadMore the page advances from its current value, so after pages 1 and 2 the next
        /// call asks for 3; otherwise it restarts at 1. Busy is set here and cleared by the
        /// response or error handlers, not by this method.
        /// </summary>
        public virtual void LoadFriendSuggestions(bool loadMore = false)
        {
            IsBusy(true);
            if (loadMore)
            {
                page++;
            }
            else
            {
                page = 1;
            }
            serviceProvider.FriendRequestService.LoadFriendSuggestions(page, resultsPerPage);
        }

        /// <summary>
        /// Only asks the service to delete; nothing here reloads the list or changes the busy
        /// state.
        /// </summary>
        public virtual void DeleteSuggestedFriend(long profileId)
        {
            serviceProvider.FriendRequestService.DeleteFriendSuggestion(profileId);
        }

        /// <summary>
        /// The page is reset and the cache cleared before the handlers are subscribed, so the first
        /// load starts from fresh data.
        /// </summary>
        public virtual void Initialize()
        {
            page = 1;
            InvalidateCache();
            InitializeServices();
        }

        /// <summary>
        /// Every subscription here is removed in Dispose; a new one needs a matching removal there,
        /// or the service keeps calling this instance.
        /// </summary>
        protected virtual void InitializeServices()
        {
            serviceProvider.AuthenticationService.LogOutSuccess += OnLogOutSuccess;
            serviceProvider.FriendRequestService.FriendSuggestionsResponse += OnFriendSuggestionsResponse;
            serviceProvider.FriendRequestService.Error += OnError;
            serviceProvider.FriendRequestService.FriendRequestResponse += OnFriendRequestResponse;
            serviceProvider.FriendRequestService.UserNotAuthenticatedError += OnUserNotAuthenticatedError;
        }

        /// <summary>A request that went through is no longer one to roll back.</summary>
        protected virtual void OnFriendRequestResponse(object sender, Cylera.Social.Model.FriendRequest e) => requestedProfileId = null;

        protected virtual void OnUserNotAuthenticatedError(object sender, EventArgs e)
        {
            IsBusy(false);
        }

        protected virtual void IsBusy(bool isBusy) =>
            InvokeActionOnMainThread(() => viewManager.IsBusy(this, isBusy));

        protected virtual void InvokeActionOnMainThread(Action action) =>
            viewManager.InvokeActionOnMainThread(action);

        /// <summary>
        /// Any Error event while a request is remembered triggers the rollback, whichever call
        /// failed; the reload from page 1 sets busy again before the final IsBusy(false) clears it.
        /// </summary>
        protected virtual void OnError(object sender, ResponseErrorEventArgs e)
        {
            // A refused request leaves the golfer as they were: the suggestions load again.
            if (requestedProfileId is long profileId)
            {
                requestedProfileId = null;
                serviceProvider.SocialSearchFriendService.UpdateCachedProfileRelationshipStatus(profileId, ProfileRelationshipType.None);
                LoadFriendSuggestions(false);
            }

            // A 400 response picks the first message; any other status, or null arguments, picks
            // the second.
            if(e?.StatusCode == System.Net.HttpStatusCode.BadRequest)
            {
                 InvokeActionOnMainThread(() => viewManager.OnError(this, CommonText.FriendRequestError1));
            }
            else
            {
                InvokeActionOnMainThread(() => viewManager.OnError(this, CommonText.FriendRequestError2));
            }
            IsBusy(false);
        }

        protected virtual void OnRequestResponseErrorList(object sender, ResponseErrorEventArgs[] e)
        {
             // Passing null makes OnError show the second, more general message.
             OnError(this, null);
             IsBusy(false);
        }

        protected virtual void OnFriendSuggestionsResponse(object sender, PaginationWrapper<ProfileDetails> e)
        {
            // Null arguments or null items leave profiles null, which the next check turns into an
            // empty list.
            var profiles = e?.Items
                ?.Select(profile =>
                    new SearchItem(profile, null,
                        serviceProvider.BitmapPhotoRepository,
                        () => SendFriendRequest(profile.ProfileId),
                        () => OnProfileSelected(profile)))
                ?.ToList();

            // Ensures the view always receives a non-null list, even when the reply has no items.
            if (!(profiles?.Count > 0)) { profiles = new(); }

            InvokeActionOnMainThread(() =>
            {
                // More pages exist while page is below TotalPages: page 2 of 3 gives true, page 3
                // of 3 gives false, and a null reply gives false.
                viewManager.OnResult(profiles, page < e?.TotalPages);
                IsBusy(false);
            });
        }

        /// <summary>
        /// The cached relationship status is marked as pending before the request is sent, so a
        /// search shows the change at once; OnError rolls it back if the request fails.
        /// </summary>
        public virtual void SendFriendRequest(long profileId)
        {
            requestedProfileId = profileId;
            serviceProvider.SocialSearchFriendService.UpdateCachedProfileRelationshipStatus(profileId, ProfileRelationshipType.PendingInviteeConfirmation);
            serviceProvider.FriendRequestService.SendFriendRequestByProfileId(profileId);
        }

        protected void OnProfileSelected(ProfileDetails profile) => InvokeActionOnMainThread(() => viewManager.OnItemSelected(profile));

        /// <summary>
        /// Logout only clears the service cache; the handlers stay subscribed until Dispose.
        /// </summary>
        protected virtual void OnLogOutSuccess(object sender, Cylera.Mobile.Services.AuthenticationService.LogOutSuccessEventArgs e)
        {
            serviceProvider?.FriendRequestService?.InvalidateCache();
        }

        protected virtual void InvalidateCache()
        {
            serviceProvider.FriendRequestService.InvalidateCache();
        }

        public void Dispose()
        {
            serviceProvider.AuthenticationService.LogOutSuccess -= OnLogOutSuccess;
            serviceProvider.FriendRequestService.FriendSuggestionsResponse -= OnFriendSuggestionsResponse;
            serviceProvider.FriendRequestService.Error -= OnError;
            serviceProvider.FriendRequestService.UserNotAuthenticatedError -= OnUserNotAuthenticatedError;
            serviceProvider.FriendRequestService.FriendRequestResponse -= OnFriendRequestResponse;
        }
    }
}
