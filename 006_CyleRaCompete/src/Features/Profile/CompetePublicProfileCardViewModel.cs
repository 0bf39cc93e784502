/*
 * Loads another golfer's social profile and any pending friend request for the profile id held by
 * the view manager, then lets the user send or cancel a request. The busy indicator is driven
 * directly through the view manager's IsBusy, not the base IsLoading flag. Initilize subscribes to
 * the friend-request service's response and error events and Invalidate removes them, so the two
 * are called in pairs. FriendRequest holds the latest request seen, whether fetched by LoadAsync
 * or delivered by the response event.
 */
#region Using Directives

using CyleRa.Compete.Base.ViewModels;

using System;
using System.Threading.Tasks;

using Cylera.Social.Model;
using Cylera.Social.Services;

using CyleRa.Social.Services;

using Cylera.Mobile.Services.AuthenticationService;

#endregion

namespace CyleRa.Compete.Features.Profile;

public class CompetePublicProfileCardViewModel : BaseViewModel
{
    #region Public Properties

    public SocialProfile SocialProfile { get; protected set; }

    #endregion

    #region Private Properties

    private ICompetePublicProfileCardViewManager ViewManager { get; set; }

    private IAuthenticationService AuthenticationService { get; set; }

    private ISocialProfileService SocialProfileService { get; set; }

    private IFriendRequestService FriendRequestService {  get; set; }

    /// <summary>
    /// Latest known request for this profile. CancelFriendRequest reads its id. It is null before a
    /// load finds one and after Invalidate.
    /// </summary>
    private FriendRequest FriendRequest { get; set; }

    #endregion

    #region Constructor

    public CompetePublicProfileCardViewModel(
        ICompetePublicProfileCardViewManager viewManager,
        IAuthenticationService authenticationService,
        ISocialProfileService socialProfileService,
        IFriendRequestService friendRequestService)
        : base(viewManager)
    {
        ViewManager = viewManager ?? throw new ArgumentNullException(nameof(ViewManager));
        AuthenticationService = authenticationService ?? throw new ArgumentNullException(nameof(AuthenticationService));
        SocialProfileService = socialProfileService ?? throw new ArgumentNullException(nameof(SocialProfileService));
        FriendRequestService = friendRequestService ?? throw new ArgumentNullException(nameof(FriendRequestService));
    }

    #endregion

    #region Public Methods

    public void Initilize()
    {
        FriendRequestService.FriendRequestResponse += FriendRequestResponse;
        FriendRequestService.Error += ErrorResponse;
    }

    public void Load()
    {
        RunOnUiThread(() =>
        {
            ViewManager.IsBusy(true);
        });

        // A failed fetch is caught here and still clears the busy indicator.
        Task.Run(async () =>
        {
            try
            {
                await LoadAsync();
            }
            catch (Exception)
            {
                RunOnUiThread(() =>
                {
                    ViewManager.IsBusy(false);
                });
            }
        });
    }

    /// <summary>
    /// The two fetches run one after the other. An exception from either skips both UI updates and
    /// is caught by the task started in Load.
    /// </summary>
    protected async Task LoadAsync()
    {
        SocialProfile = await SocialProfileService.GetSocialProfileById(ViewManager.ProfileId);

        FriendRequest = await FriendRequestService.GetPendingFriendRequest(ViewManager.ProfileId);

        // A request that exists but is not Pending counts the same as no request at all, so
        // neither shows as sent.
        var pending = FriendRequest != null && FriendRequest.Status == FriendRequestStatus.Pending;

        RunOnUiThread(() =>
        {
            ViewManager.UpdateProfileData(SocialProfile,pending);
        });

        RunOnUiThread(() =>
        {
            ViewManager.IsBusy(false);
        });
    }

    /// <summary>
    /// Sends without awaiting or touching the toolbar. The toolbar changes when the service raises
    /// FriendRequestResponse.
    /// </summary>
    public void SendFriendRequest()
    {
        FriendRequestService.SendFriendRequestByProfileId(ViewManager.ProfileId);
    }
    private void FriendRequestResponse(object sender, FriendRequest friendRequest)
    {
        // The service also answers a cancelled (rejected) request: only an open one shows as sent.
        RunOnUiThread(() =>
        {
            ViewManager.UpdateToolbarData(friendRequest.Status == FriendRequestStatus.Pending);
        });

        FriendRequest = friendRequest;
    }

    public void CancelFriendRequest()
    {
        // The toolbar is reset at once, without waiting for the service to answer the rejection.
        FriendRequestService.RejectFriendRequest(FriendRequest.FriendRequestId);

        RunOnUiThread(() =>
        {
            ViewManager.UpdateToolbarData(false);
        });
    }

    private void ErrorResponse(object sender, ResponseErrorEventArgs e)
    {

    }

    /// <summary>
    /// Clearing FriendRequest means a later load must fetch the request again.
    /// </summary>
    public void Invalidate()
    {
        FriendRequestService.FriendRequestResponse -= FriendRequestResponse;
        FriendRequestService.Error -= ErrorResponse;
        FriendRequest = null;
    }

    #endregion
}
