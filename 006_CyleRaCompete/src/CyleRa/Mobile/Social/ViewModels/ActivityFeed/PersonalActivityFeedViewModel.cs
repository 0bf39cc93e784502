/*
 * Drives the signed-in user's personal activity feed. It pages stream items from the activity feed
 * service, converts them to feed items and wires their click callbacks to open destinations. It
 * reports the result, an empty feed, a missing login or an error to the view manager. Initialize
 * subscribes to the authentication events, Dispose removes those subscriptions, and each of those
 * events reloads the feed. Fetch, reload and removal each run on a background task guarded by a
 * flag and wrapped in IsBusy true and false. Fetch and reload replace Items with a new list, while
 * removal deletes from the existing list.
 */
using Cylera.Mobile.Services.AuthenticationService;
using Cylera.Social.Model;
using CyleRa.ActivityFeed.Client;
using CyleRa.ActivityFeed.Models;
using CyleRa.ActivityFeed.Models.Metadata;
using CyleRa.Compete.Library;
using CyleRa.Compete.Library.Collections;
using CyleRa.Compete.Util;
using CyleRa.Mobile.Social.ViewModels.ActivityFeed.DataWrappers;
using CyleRa.Mobile.Social.ViewModels.ActivityFeed.Util;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using CyleRa.Social.Media;
using CyleRa.Social.Services;

namespace CyleRa.Mobile.Social.ViewModels.ActivityFeed
{
    public class PersonalActivityFeedViewModel : IDisposable
    {
        protected readonly IPersonalActivityFeedViewManager viewManager;
        protected readonly IAuthenticationService authenticationService;
        protected readonly ISocialProfileService socialProfileService;
        protected readonly IActivityFeedService activityFeedService;
        protected readonly IBitmapPhotoRepository bitmapPhotoRepository;

        public IBitmapPhotoRepository UserPhotoRepository { get { return this.bitmapPhotoRepository; } }
        /// <summary>
        /// Null until the first successful fetch, then replaced with a new list on each fetch or
        /// reload.
        /// </summary>
        public IList<ActivityFeedItem> Items { get; protected set; }

        /// <summary>
        /// The page size used for paging requests and for rounding reload sizes. The constructor
        /// defaults it to 10 and stores it without checks.
        /// </summary>
        public int ItemsPerPage { get; protected set; }

        public int ItemsCount
        {
            get
            {
                return this.Items?.Count ?? 0;
            }
        }

        protected bool HasItems
        {
            get
            {
                return this.ItemsCount > 0;
            }
        }

        /// <summary>
        /// Starts true so the first page can be requested. After that it is set from whether the
        /// last request came back full.
        /// </summary>
        public bool HasMoreItemsToLoad { get; protected set; } = true;

        /// <summary>
        /// Set before a fetch or reload task starts and cleared when it ends, so an overlapping
        /// fetch or reload returns early. Removal uses its own flag, so a fetch does not block it.
        /// </summary>
        protected bool isFetchingActivityFeed;
        protected bool isRemovingActivityFeedItem;

        public PersonalActivityFeedViewModel(
            IPersonalActivityFeedViewManager viewManager,
            IAuthenticationService authenticationService,
            ISocialProfileService socialProfileService,
            IActivityFeedService activityFeedService,
            IBitmapPhotoRepository bitmapPhotoRepository,
            int itemsPerPage = 10)
        {
            // A null service throws ArgumentNullException here rather than failing later inside a
            // background task.
            this.viewManager = viewManager ?? throw new ArgumentNullException(nameof(viewManager));
            this.authenticationService = authenticationService ?? throw new ArgumentNullException(nameof(authenticationService));
            this.socialProfileService = socialProfileService ?? throw new ArgumentNullException(nameof(socialProfileService));
            this.activityFeedService = activityFeedService ?? throw new ArgumentNullException(nameof(activityFeedService));
            this.bitmapPhotoRepository = bitmapPhotoRepository ?? throw new ArgumentNullException(nameof(bitmapPhotoRepository));

            this.ItemsPerPage = itemsPerPage;
        }

        /// <summary>
        /// Must be called for the feed to react to login, login failure and logout. Calling it
        /// twice subscribes each handler twice, so pair each call with one Dispose.
        /// </summary>
        public void Initialize()
        {
            this.authenticationService.AuthenticationSuccess += OnAuthenticationSuccess;
            this.authenticationService.AuthenticationError += OnAuthenticationError;
            this.authenticationService.LogOutSuccess += OnLogOutSuccess;
        }

        public void Dispose()
        {
            this.authenticationService.AuthenticationSuccess -= OnAuthenticationSuccess;
            this.authenticationService.AuthenticationError -= OnAuthenticationError;
            this.authenticationService.LogOutSuccess -= OnLogOutSuccess;
        }

        /// <summary>
        /// Loads the first page, or with appendToCollection the next page after the items already
        /// held. With 10 items held and a page size of 10, it asks for offset 10 and count 10.
        /// </summary>
        public virtual void GetActivityFeed(bool appendToCollection = false)
        {
            if (this.isFetchingActivityFeed)
            {
                return;
            }
            // With nothing to append to, an append request falls back to a fresh first page.
            if (!this.HasItems)
            {
                appendToCollection = false;
            }

            int itemOffset = 0;
            if (appendToCollection)
            {
                itemOffset = this.ItemsCount;
            }

            // Set on the calling thread before the task starts, so a second call made straight
            // away already sees it.
            this.isFetchingActivityFeed = true;
            Task.Run(async () =>
            {
                this.viewManager.IsBusy(this, true);
                try
                {
                    // Throws the private exception when the user is signed out, which jumps to
                    // OnNotAuthenticated without calling the feed service.
                    await CheckUserAuthentication();

                    // The user's social profile id, as a string, serves as the id of the user
                    // feed.
                    string feedId = await GetUserFeedId();
                    List<ActivityStreamItem> streamItems = await this.activityFeedService.GetFeedActivities(ActivityStreamFeedType.User, feedId, itemOffset, ItemsPerPage);
                    IList<ActivityFeedItem> previousItems = Items.ListOrEmpty();
                    IList<ActivityFeedItem> items = ActivityFeedUtil.ToActivityFeedItems(feedId, streamItems).ListOrEmpty();

                    // Click callbacks are wired before Items is assigned, so the items reach the
                    // view already wired.
                    this.SetOnClickActions(items);

                    CollectionChange collectionChange = null;
                    // Appending merges the new page into a copy of the old list and diffs the old
                    // list against the combined one by activity id, so the view can apply just the
                    // change. A replace passes a null change instead.
                    if (appendToCollection)
                    {
                        List<ActivityFeedItem> combinedItems = new List<ActivityFeedItem>(previousItems);
                        combinedItems.AddRangeDistinct(items);
                        collectionChange = CollectionUtil.GetCollectionChange<ActivityFeedItem>(previousItems, combinedItems, GetItemKey);

                        Items = combinedItems;
                    }
                    else
                    {
                        Items = items;
                    }

                    // A full page signals that more items may remain. For example, asking for 10
                    // and getting 10 sets it true, while getting 7 sets it false.
                    this.UpdateHasMoreItemsToLoad(ItemsPerPage, streamItems?.Count ?? 0);

                    // OnActivityFeedUpdated receives the whole list. An empty result goes to
                    // OnActivityFeedEmpty instead.
                    if (this.HasItems)
                    {
                        this.viewManager.OnActivityFeedUpdated(Items, collectionChange);
                    }
                    else
                    {
                        this.viewManager.OnActivityFeedEmpty();
                    }
                }
                catch (UserNotAuthenticatedException)
                {
                    this.viewManager.OnNotAuthenticated();
                }
                catch (Exception e)
                {
                    this.viewManager.OnError(e);
                }

                // Both catch blocks fall through to here, so the flag and the busy state are
                // cleared after success and after a handled failure.
                this.isFetchingActivityFeed = false;
                this.viewManager.IsBusy(this, false);
            });
        }

        /// <summary>
        /// Refetches from offset zero enough items to cover every page already loaded, then diffs
        /// against the current list. With nothing held, it does a plain first-page fetch instead.
        /// </summary>
        public virtual void ReloadActivityFeed()
        {
            if (this.isFetchingActivityFeed)
            {
                return;
            }
            if (!this.HasItems)
            {
                this.GetActivityFeed();
                return;
            }

            int itemsToFetch;
            // Rounds up to whole pages. With 15 items and a page size of 10, ceil(1.5) is 2,
            // giving 20 items, plus one makes 21.
            double limitToMultipleOf = Math.Ceiling((float)this.ItemsCount / this.ItemsPerPage);
            itemsToFetch = (int)(limitToMultipleOf * this.ItemsPerPage);
            // Fetch one extra item so we can tell whether there are more items to load.
            itemsToFetch += 1;

            this.isFetchingActivityFeed = true;
            Task.Run(async () =>
            {
                this.viewManager.IsBusy(this, true);
                try
                {
                    await CheckUserAuthentication();

                    string feedId = await GetUserFeedId();
                    List<ActivityStreamItem> streamItems = await activityFeedService.GetFeedActivities(ActivityStreamFeedType.User, feedId, 0, itemsToFetch);
                    IList<ActivityFeedItem> previousItems = Items.ListOrEmpty();
                    IList<ActivityFeedItem> items = ActivityFeedUtil.ToActivityFeedItems(feedId, streamItems).ListOrEmpty();

                    SetOnClickActions(items);
                    // Always diffs old against new by activity id, because the reload replaces the
                    // whole list.
                    CollectionChange collectionChange = CollectionUtil.GetCollectionChange<ActivityFeedItem>(previousItems, items, GetItemKey);

                    Items = items;
                    // Compared against the padded count: 21 requested and 21 received means more
                    // remain, while 20 or fewer means the end was reached.
                    UpdateHasMoreItemsToLoad(itemsToFetch, streamItems?.Count ?? 0);

                    if (this.HasItems)
                    {
                        this.viewManager.OnActivityFeedUpdated(Items, collectionChange);
                    }
                    else
                    {
                        this.viewManager.OnActivityFeedEmpty();
                    }
                }
                catch (UserNotAuthenticatedException)
                {
                    this.viewManager.OnNotAuthenticated();
                }
                catch (Exception e)
                {
                    this.viewManager.OnError(e);
                }

                this.isFetchingActivityFeed = false;
                this.viewManager.IsBusy(this, false);
            });
        }

        /// <summary>
        /// Deletes the activity on the server, then removes it from Items at the index found before
        /// the task started, and reports that single index as removed. Nothing happens for a null
        /// item, an item not in the list, or while another removal is running.
        /// </summary>
        public virtual void RemoveActivityFeedItem(ActivityFeedItem item)
        {
            int itemDeletionIndex = this.Items?.IndexOf(item) ?? -1;
            if (item == null || itemDeletionIndex == -1 || isRemovingActivityFeedItem)
            {
                return;
            }

            this.isRemovingActivityFeedItem = true;
            Task.Run(async () =>
            {
                this.viewManager.IsBusy(this, true);
                try
                {
                    await CheckUserAuthentication();

                    string feedId = await GetUserFeedId();
                    await this.activityFeedService.DeleteActivity(ActivityStreamFeedType.User, feedId, item.ActivityId);
                    // Items changes only after the server delete succeeds. A failure goes to
                    // OnError and leaves the list as it was.
                    this.Items?.RemoveAt(itemDeletionIndex);

                    CollectionChange collectionChange = new CollectionChange(new List<int> { itemDeletionIndex }, null);
                    if (this.HasItems)
                    {
                        this.viewManager.OnActivityFeedUpdated(Items, collectionChange);
                    }
                    else
                    {
                        this.viewManager.OnActivityFeedEmpty();
                    }
                }
                catch (UserNotAuthenticatedException)
                {
                    this.viewManager.OnNotAuthenticated();
                }
                catch (Exception e)
                {
                    this.viewManager.OnError(e);
                }

                this.isRemovingActivityFeedItem = false;
                this.viewManager.IsBusy(this, false);
            });
        }

        /// <summary>
        /// A null or empty URL is dropped, and any other URL is passed to the view manager to open.
        /// Every click callback set below routes through here.
        /// </summary>
        public virtual void OpenDestination(string destinationUrl)
        {
            if (!string.IsNullOrEmpty(destinationUrl))
            {
                this.viewManager.OnOpenDestination(destinationUrl);
            }
        }

        /// <summary>
        /// Resolves the profile's avatar URL through the photo repository. A null profile passes a
        /// null avatar URL on.
        /// </summary>
        public virtual string GetUserPhotoUrl(ProfileBase profile)
        {
            return this.UserPhotoRepository.GetPhotoWebUrl(profile?.AvatarUrl);
        }

        /// <summary>
        /// Uses the item's own photo URL when it is set, and otherwise builds one from the facility
        /// id. A null item falls back to facility id 0.
        /// </summary>
        public virtual string GetFacilityPhotoUrl(ReservationActivityItem item)
        {
            string photoUrl = item?.FacilityPhotoUrl;
            if (string.IsNullOrEmpty(photoUrl))
            {
                photoUrl = ResourceUtil.GetFacilityPhotoUrl((item?.FacilityId ?? 0).ToString());
            }
            return photoUrl;
        }

        /// <summary>
        /// A response at least as large as the request is taken as a sign that more items exist.
        /// </summary>
        protected virtual void UpdateHasMoreItemsToLoad(int itemCountRequested, int itemCountReceived)
        {
            this.HasMoreItemsToLoad = itemCountReceived >= itemCountRequested;
        }

        protected virtual async Task<string> GetUserFeedId()
        {
            return (await this.socialProfileService.GetSocialProfileId()).ToString();
        }

        /// <summary>
        /// Each fetch, reload and removal calls this first, so no service request is made while
        /// signed out.
        /// </summary>
        protected virtual async Task CheckUserAuthentication()
        {
            bool isAuthenticated = await this.authenticationService.IsAuthenticated();
            if (!isAuthenticated)
            {
                throw new UserNotAuthenticatedException();
            }
        }

        /// <summary>
        /// Attaches click callbacks to each item, to its actions and, for reservation entries, to
        /// the facility link. A reservation invite is also a ReservationActivityItem, so both
        /// checks match it and it gets both a profile and a facility callback.
        /// </summary>
        protected virtual void SetOnClickActions(IList<ActivityFeedItem> items)
        {
            if (items == null)
            {
                return;
            }
            foreach (ActivityFeedItem item in items)
            {
                // Set on click action for feed item
                item.OnClick = () =>
                {
                    // The URL is read at click time, so if it changes after wiring, the new URL is
                    // the one opened.
                    this.OpenDestination(item.DestinationUrl);
                };

                // Handle item actions
                this.SetOnClickActions(item.Actions);

                // Handle profile/facility click actions
                if (item is ReservationInviteActivityItem)
                {
                    ReservationInviteActivityItem reservationInviteItem = item as ReservationInviteActivityItem;
                    reservationInviteItem.ProfileOnClick = () =>
                    {
                        this.OpenDestination(reservationInviteItem.ProfileDestinationUrl);
                    };
                }
                if (item is ReservationActivityItem)
                {
                    ReservationActivityItem reservationItem = item as ReservationActivityItem;
                    reservationItem.FacilityOnClick = () =>
                    {
                        this.OpenDestination(reservationItem.FacilityDestinationUrl);
                    };
                }
            }
        }

        /// <summary>
        /// Only ActivityItemAction entries get a callback. Plain ItemAction entries keep whatever
        /// OnClick they already had.
        /// </summary>
        protected virtual void SetOnClickActions(IList<ItemAction> itemActions)
        {
            if (itemActions == null)
            {
                return;
            }
            foreach (ItemAction itemAction in itemActions)
            {
                ActivityItemAction activityAction = itemAction as ActivityItemAction;
                if (activityAction != null)
                {
                    activityAction.OnClick = () =>
                    {
                        this.OpenDestination(activityAction.DestinationUrl);
                    };
                }
            }
        }

        /// <summary>
        /// The key the collection diffs use to match old and new items. A null item gives a null
        /// key.
        /// </summary>
        protected virtual string GetItemKey(ActivityFeedItem item)
        {
            return item?.ActivityId;
        }

        /// <summary>
        /// Login, login failure and logout all reload the feed. A reload that arrives while a fetch
        /// is running is skipped.
        /// </summary>
        protected virtual void OnAuthenticationSuccess(object sender, AuthenticationSuccessEventArgs e)
        {
            this.ReloadActivityFeed();
        }

        protected virtual void OnAuthenticationError(object sender, AuthenticationErrorEventArgs e)
        {
            this.ReloadActivityFeed();
        }

        protected virtual void OnLogOutSuccess(object sender, LogOutSuccessEventArgs e)
        {
            this.ReloadActivityFeed();
        }

        /// <summary>
        /// Private, so only this class can catch it by type. Here it maps a failed login check to
        /// OnNotAuthenticated.
        /// </summary>
        private class UserNotAuthenticatedException : Exception { }
    }
}
