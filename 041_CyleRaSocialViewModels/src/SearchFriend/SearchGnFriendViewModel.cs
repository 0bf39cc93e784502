/*
 * Drives a friend search screen by joining a search service and a friend request service to a view
 * manager. PerformSearch sends paged queries; the search service answers through the
 * SearchQueryResultResponse event, and OnSearchQueryResponse turns the profiles into SearchItems
 * whose callbacks send a friend request or open a profile. Initialize must be called once before
 * searching so the handlers are attached, and Dispose detaches them. Every call into the view
 * manager goes through InvokeActionOnMainThread. A friend request marks the cached profile as
 * pending at once; the error handler rolls that back and reruns the last query.
 */
namespace CyleRa.Social.ViewModels.SearchFriend
{
    using Cylera.Social.Services;
    using CyleRa.Social.ViewModels.Utils;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;

    public class SearchGnFriendViewModel : IDisposable
    {
        protected readonly ISearchGnFriendViewManager viewManager;

        protected readonly ISearchGnFriendServiceProvider serviceProvider;

        protected readonly CyleRa.Social.ViewModels.ProfileScreen.UserProfilePhotoViewModel userProfilePhotoViewModel;

        /// <summary>
        /// Read by OnSearchQueryResponse so that a response arriving after the search was cleared
        /// is dropped instead of refilling the list.
        /// </summary>
        protected bool lastQueryEmpty;

        /// <summary>
        /// Kept so OnFriendRequestResponseError can rerun the current search after rolling back a
        /// pending status.
        /// </summary>
        protected string lastQuery;

        /// <summary>The golfer whose friend request is on its way, shown as pending until it is refused.</summary>
        protected long? requestedProfileId;

        public int ResultsPerPage { get; protected set; }

        /// <summary>
        /// One-based page number. It is reset to 1 for a new query and raised by one for each
        /// "more" call.
        /// </summary>
        public int Page { get; protected set; }

        /// <summary>
        /// Throws ArgumentNullException if either dependency is null. The photo view model is built
        /// from the provider's BitmapPhotoRepository, so that repository must be ready at
        /// construction.
        /// </summary>
        public SearchGnFriendViewModel(ISearchGnFriendViewManager searchFriendViewManager, ISearchGnFriendServiceProvider serviceProvider, int resultsPerPage = 10)
		{
            viewManager = searchFriendViewManager ?? throw new ArgumentNullException(nameof(searchFriendViewManager));
			this.serviceProvider = serviceProvider ?? throw new ArgumentNullException(nameof(serviceProvider));
            ResultsPerPage = resultsPerPage;
            this.userProfilePhotoViewModel = new(this.serviceProvider.BitmapPhotoRepository);
        }

        /// <summary>
        /// Clears both caches before the handlers are attached, so the first search does not reuse
        /// stale results. A second call would attach each handler again, so call it once per
        /// instance.
        /// </summary>
        public virtual void Initialize()
        {
            InvalidateCache();
            InitializeServices();
        }

        protected virtual void InitializeServices()
        {
            serviceProvider.SocialSearchFriendService.SearchQueryResultResponse += OnSearchQueryResponse;
            serviceProvider.FriendRequestService.FriendRequestResponse += OnFriendRequestResponse;
            serviceProvider.FriendRequestService.Error += OnFriendRequestResponseError;
        }

        /// <summary>
        /// An empty or whitespace query clears the results rather than searching. Example:
        /// PerformSearch("bob") asks for page 1 and allows the cache; PerformSearch("bob", more:
        /// true) then asks for page 2 without it. The "more" path does not check that the query
        /// matches lastQuery.
        /// </summary>
        public virtual void PerformSearch(string query, bool more = false, bool useCache = true)
        {
            this.lastQueryEmpty = string.IsNullOrWhiteSpace(query);
            this.lastQuery = query;

            if(lastQueryEmpty)
            {
                serviceProvider.SocialSearchFriendService.InvalidateCache();
                InvokeActionOnMainThread(() => viewManager.OnSearchCleared());
            }
            else
            {
                if (more)
                {
                    Page++;
                }
                else
                {
                    Page = 1;
                }

                // A follow-up page is always fetched fresh, whatever the caller passed for
                // useCache.
                useCache &= !more;
                serviceProvider.SocialSearchFriendService.SearchGnFriends(query, Page, ResultsPerPage, useCache);
            }
        }

        /// <summary>
        /// Only one pending profile is tracked. A second call before the first answer replaces
        /// requestedProfileId, so a later error rolls back only the newer profile.
        /// </summary>
        public virtual void SendFriendRequest(long profileId)
        {
            // The cached status is updated before the request is sent, so the item shows as
            // invited at once; OnFriendRequestResponseError rolls it back if the request fails.
            requestedProfileId = profileId;
            serviceProvider.SocialSearchFriendService.UpdateCachedProfileRelationshipStatus(profileId, Cylera.Social.Model.ProfileRelationshipType.PendingInviteeConfirmation);
            serviceProvider.FriendRequestService.SendFriendRequestByProfileId(profileId);
        }
    
        public virtual void InvalidateCache()
        {
            serviceProvider.SocialSearchFriendService.InvalidateCache();
            serviceProvider.FriendRequestService.InvalidateCache();
        }

        /// <summary>
        /// Passes this view model as the sender so the view manager can tell which source is busy.
        /// </summary>
        protected virtual void IsBusy(bool isBusy) => InvokeActionOnMainThread(() => viewManager.IsBusy(this, isBusy));
    
        /// <summary>
        /// Photos are kept in the cache for two days. Both callbacks run on the main thread, and
        /// the token is passed through so a cancelled load can be stopped by the photo view model.
        /// </summary>
        public void GetImage(string fileName, System.Threading.CancellationToken token, Action<Splat.IBitmap> onImageReceived, Action<Exception> onError) =>
            userProfilePhotoViewModel.GetProfilePhoto(fileName, result => InvokeActionOnMainThread(() =>
            {
                // A null result is passed to the error callback.
                if (result != null && result.Error == null)
                {
                    onImageReceived.Invoke(result.Photo);
                }
                else
                {
                    onError.Invoke(result?.Error);
                }
            }), cancellationToken: token, timeInCache: System.TimeSpan.FromDays(2));
    
        /// <summary>
        /// The handler runs on the main thread and checks lastQueryEmpty at that time, so clearing
        /// the search before the dispatch runs also discards the response.
        /// </summary>
        protected virtual void OnSearchQueryResponse(object sender, SearchQueryResultResponseEventArgs ev)
        {
            InvokeActionOnMainThread(() =>
            {
                if (!lastQueryEmpty)
                {
                    // Each item's callbacks capture its own profile, so tapping an item sends a
                    // request to, or opens, that profile only.
                    var items = ev?.Items?.Select(profile => new SearchItem(profile, ev.CustomerSocialProfileId, serviceProvider.BitmapPhotoRepository, () => SendFriendRequest(profile.ProfileId), () => OnProfileSelected(profile)))?.ToList();
                    // Also covers a null event or a null Items list, in which case the single
                    // EmptySearchItem placeholder is shown.
                    if (!(items?.Count > 0))
                    {
                        items = new List<SearchItem> { new EmptySearchItem() };
                    }
                    // The last argument is true for any page after the first, which lets the view
                    // tell a follow-up page from a fresh result.
                    viewManager.OnSearchQueryResponse(ev.Query, items, Page > 1);
                }
            });
        }

        protected void OnProfileSelected(Cylera.Social.Model.ProfileDetails profile) => InvokeActionOnMainThread(() => viewManager.OnItemSelected(profile));

        protected virtual void OnFriendRequestResponseError(object sender, ResponseErrorEventArgs e)
        {
            // A refused request leaves the golfer as they were: the results show them again from the cache.
            if (requestedProfileId is long profileId)
            {
                requestedProfileId = null;
                serviceProvider.SocialSearchFriendService.UpdateCachedProfileRelationshipStatus(profileId, Cylera.Social.Model.ProfileRelationshipType.None);
                PerformSearch(lastQuery);
            }

            // A BadRequest status shows FriendRequestError1; any other status shows
            // FriendRequestError2, which reads as CommonText.ErrorUnknown. The rerun search above
            // also resets Page to 1.
            if (e.StatusCode == HttpStatusCode.BadRequest)
            {
                InvokeActionOnMainThread(() => viewManager.OnError(this, CommonText.FriendRequestError1));
            }
            else
            {
                InvokeActionOnMainThread(() => viewManager.OnError(this, CommonText.FriendRequestError2));
            }            
        }

        /// <summary>
        /// On success only the pending marker is cleared; the cached status set in
        /// SendFriendRequest stays as PendingInviteeConfirmation.
        /// </summary>
        protected virtual void OnFriendRequestResponse(object sender, Cylera.Social.Model.FriendRequest e)
        {            
            requestedProfileId = null;
        }     
        
        protected virtual void InvokeActionOnMainThread(Action action) => viewManager.InvokeActionOnMainThread(action);

        /// <summary>
        /// Detaches the same three handlers that InitializeServices attaches. The caches are left
        /// as they are.
        /// </summary>
        public void Dispose()
        {
            serviceProvider.SocialSearchFriendService.SearchQueryResultResponse -= OnSearchQueryResponse;
            serviceProvider.FriendRequestService.FriendRequestResponse -= OnFriendRequestResponse;
            serviceProvider.FriendRequestService.Error -= OnFriendRequestResponseError;
        }
    }
}
