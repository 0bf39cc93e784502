/*
 * Loads suggested friends for a signed-in user, turns each returned customer summary into a
 * SuggestedFriend row, and handles the three actions a row offers: send a friend request, dismiss
 * the suggestion, or open the public profile. The public entry points and the row actions start
 * their async counterparts with Task.Run and return at once. Results and busy-state changes reach
 * the view through RunOnUiThread calls on the view manager. Each async path catches any exception
 * and passes it to HandleError. A row is removed from the view only after its service call
 * succeeds.
 */
using Cylera.Mobile.Services.AuthenticationService;
using CyleRa.Compete.Base.Providers;
using CyleRa.Compete.Base.ViewModels;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Compete.Services.GraphApi.Util;
using CyleRa.Compete.Util;
using CyleRa.Services.Graph.Abstractions.V1.Models.Customer;
using CyleRa.Social.Media;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace CyleRa.Compete.Features.Account.ViewModels
{
    public class SuggestedFriendsViewModel : BaseViewModel
    {
        /// <summary>
        /// An as-cast of the base view manager, so it yields null if the base holds an object that
        /// does not implement ISuggestedFriendViewManager.
        /// </summary>
        protected ISuggestedFriendViewManager ViewManager => BaseViewManager as ISuggestedFriendViewManager;
        protected IAuthenticationService AuthenticationService { get; }
        protected ICustomerFriendsService FriendsService { get; }
        protected IBitmapPhotoRepository PhotoRepository { get; }
        protected ICustomerProfileService ProfileService { get; }

        public SuggestedFriendsViewModel(
            ISuggestedFriendViewManager baseViewManager,
            IAuthenticationService authenticationService,
            ICustomerFriendsService friendsService,
            ICustomerProfileService profileService,
            IBitmapPhotoRepository photoRepository) : base(baseViewManager)
        {
            // Each dependency is required; a null argument throws at construction rather than
            // later inside a background task.
            AuthenticationService = authenticationService ?? throw new ArgumentNullException(nameof(authenticationService));
            FriendsService = friendsService ?? throw new ArgumentNullException(nameof(friendsService));
            ProfileService = profileService ?? throw new ArgumentNullException(nameof(profileService));
            PhotoRepository = photoRepository ?? throw new ArgumentNullException(nameof(photoRepository));
        }

        public void Initialize()
        {
            // Do nothing
        }

        public void Load()
        {
            // The returned task is not awaited, so callers do not wait for the list; errors are
            // handled inside LoadAsync.
            Task.Run(async () => await LoadAsync());
        }

        public async Task LoadAsync()
        {
            // The busy indicator goes up first and comes down at the end in every outcome, because
            // the catch takes any Exception. When the user is not authenticated nothing is sent to
            // the view, but the indicator is still cleared.
            RunOnUiThread(() => ViewManager.SuggestedFriendIsBusy(true));

            try
            {
                if (await AuthenticationService.IsAuthenticated())
                {
                    // If the response or its Items is null, the view gets an empty list rather
                    // than null.
                    var suggestedFriends = await FriendsService.GetSuggestedFriendsAsync(1, int.MaxValue);
                    // Summaries that BuildSuggestedFriendItem fails on come back null and are
                    // filtered out here, so one bad record does not drop the whole list.
                    var result = suggestedFriends?.Items
                        ?.Select(x => BuildSuggestedFriendItem(x))
                        .Where(y => y != null)
                        .ToList() ?? new List<SuggestedFriend>();

                    RunOnUiThread(() => ViewManager.SuggestedFriendsResponse(result));
                }
            }
            catch (Exception e)
            {
                HandleError(e);
            }

            RunOnUiThread(() => ViewManager.SuggestedFriendIsBusy(false));
        }

        protected SuggestedFriend BuildSuggestedFriendItem(CustomerProfileSummary item)
        {
            try
            {
                var locations = new List<string>();

                // City and state are joined only if present: City "Austin" and StateProvince "TX"
                // give "Austin, TX", only "TX" gives "TX", and neither gives an empty string.
                if (!string.IsNullOrWhiteSpace(item.Address?.City))
                {
                    locations.Add(item.Address?.City);
                }

                if (!string.IsNullOrWhiteSpace(item.Address?.StateProvince))
                {
                    locations.Add(item.Address?.StateProvince);
                }

                var locationString = string.Join(", ", locations);

                return new SuggestedFriend
                {
                    CustomerId = item.CustomerId,
                    FullName = item.GetName(),
                    Initials = item.GetName()?.Initials(),
                    AvatarUrl = PhotoRepository.GetPhotoWebUrl(item?.AvatarUri),
                    Address = locationString,
                    ActiveBtnText = TextResource.SuggestedFriendsPrimaryActionText,
                    DisableBtnText = TextResource.SuggestedFriendsDisableActionText,
                    SendFriendRequestAction = () =>
                    {
                        SendFriendRequest(item.CustomerId);
                    },
                    RemoveSuggestedFriendAction = () =>
                    {
                        RemoveSuggestedFriend(item.CustomerId);
                    },
                    ShowPublicProfileAction = () =>
                    {
                        ShowPublicProfile(item.CustomerId);
                    }
                };
            }
            catch (Exception)
            {
                // Any failure while mapping, for example a null item, becomes a null row that
                // LoadAsync discards.
                return null;
            }
        }

        protected virtual void ShowPublicProfile(Guid customerId)
        {
            // Runs the lookup in the background without awaiting it; ShowPublicProfileAsync
            // handles its own errors.
            Task.Run(() =>
            {
                return ShowPublicProfileAsync(customerId);
            });
        }

        protected async Task ShowPublicProfileAsync(Guid customerId)
        {
            // Uses the general IsBusy rather than SuggestedFriendIsBusy, and resets it after the
            // catch, so a failed lookup still clears it.
            IsBusy(true);

            try
            {
                // The customer id is used to fetch a separate ProfileId. Navigation happens only
                // if a profile comes back carrying one; otherwise the tap does nothing visible.
                var customerProfile = await ProfileService.GetCustomerProfileAsync(customerId.ToString());
                var profileId = customerProfile?.ProfileId;

                if (profileId.HasValue)
                {
                    RunOnUiThread(() => ViewManager.ShowPublicProfile(profileId.Value));
                }
            }
            catch (Exception exception)
            {
                HandleError(exception);
            }

            IsBusy(false);
        }

        protected virtual void RemoveSuggestedFriend(Guid customerId)
        {
            Task.Run(() =>
            {
                return RemoveSuggestedFriendAsync(customerId);
            });
        }

        protected virtual async Task RemoveSuggestedFriendAsync(Guid customerId)
        {
            try
            {
                // The row leaves the view only after the reject call returns; on failure it stays
                // and the error goes to HandleError.
                await FriendsService.RejectSuggestedFriendAsync(customerId.ToString());

                RunOnUiThread(() => ViewManager.DeleteItemFromSuggestedFriendsList(customerId));
            }
            catch (Exception exception)
            {
                HandleError(exception);
            }
        }

        protected virtual void SendFriendRequest(Guid? customerId)
        {
            Task.Run(() =>
            {
                return SendFriendRequestAsync(customerId);
            });
        }

        protected async Task SendFriendRequestAsync(Guid? customerId)
        {
            RunOnUiThread(() => ViewManager.SuggestedFriendIsBusy(true));

            try
            {
                // A null id is passed on as a null string. After success the row is removed from
                // the list, the same as after a dismissal.
                await FriendsService.AcceptOrSendFriendRequestAsync(customerId?.ToString());

                RunOnUiThread(() => ViewManager.DeleteItemFromSuggestedFriendsList(customerId));
            }
            catch (Exception e)
            {
                HandleError(e);
            }

            RunOnUiThread(() => ViewManager.SuggestedFriendIsBusy(false));
        }
    }

    /// <summary>
    /// A view row for one suggestion: display strings plus callbacks bound to the customer it was
    /// built from.
    /// </summary>
    public class SuggestedFriend
    {
        public Guid? CustomerId { get; set; }
        public string FullName { get; set; }
        public string Initials { get; set; }
        public string AvatarUrl { get; set; }
        public string Address { get; set; }
        public string ActiveBtnText { get; set; }
        public string DisableBtnText { get; set; }

        public Action SendFriendRequestAction { get; set; }

        public Action RemoveSuggestedFriendAction { get; set; }

        public Action ShowPublicProfileAction { get; set; }
    }
}
