/*
 * Drives the main navigation screen. It subscribes to authentication events when constructed, and
 * Initialize then wires feature activation, starts loading the user profile, hands the main
 * feature list to the view manager and starts an invitation refresh. Feature selection, whether by
 * item, by index or by event, ends in ActivateFeature, which opens a main tab when the feature
 * service reports an index for the feature and a standalone feature otherwise. Invitation
 * refreshes and login or logout events update the notification badge. UserProfileTask is shared
 * state, created lazily by whichever of Initialize, ValidateGender or the invitation handler runs
 * first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Cylera.Mobile.Services.Authentication.Models;
using Cylera.Mobile.Services.AuthenticationService;

using CyleRa.Compete.Base.ViewModels;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.Features.HandicapLinking;
using CyleRa.Compete.Navigation.ViewManagers;
using CyleRa.Compete.Services.Common;
using CyleRa.Compete.Services.Feature;
using CyleRa.Compete.Services.Invites.Models;
using CyleRa.Compete.Services.Invites.Interfaces;

using CyleRa.Services.Graph.Abstractions.V1.Models.Customer;
using CyleRa.Services.Graph.Abstractions.V2.Models.GPA.Common;
using CyleRa.Services.Graph.Abstractions.V2.Models.Invite;

using CyleRa.Compete.Navigation.Models;
using CyleRa.Compete.Util;
using Gender = CyleRa.Services.Graph.Abstractions.V2.Models.GPA.Common.Gender;

namespace CyleRa.Compete.Navigation.ViewModels
{
    public class MainNavigationViewModel : BaseViewModel
    {
        protected IMainNavigationViewManager ViewManager { get; }

        public IList<FeatureItem> FeatureItems { get; protected set; }

        public FeatureItem? SelectedFeatureItem { get; protected set; }

        public Task<UserProfile> UserProfileTask { get; protected set; }

        protected IAuthenticationService AuthenticationService => Locator.Get<IAuthenticationService>();

        protected IPlatformNavigationService PlatformService => Locator.Get<IPlatformNavigationService>();

        protected ICompeteInvitationService InvitationService => Locator.Get<ICompeteInvitationService>();

        /// <summary>
        /// Maps the handicap service's gender to the profile's gender type. NotSet maps to null, so
        /// a golfer with no gender differs from any profile whose gender is set; a gender missing
        /// from this map skips the comparison in ValidateGender.
        /// </summary>
        private readonly Dictionary<Gender, Mobile.Models.Enumerations.Gender?> _genderConvers = new()
        {
            {Gender.Male, Mobile.Models.Enumerations.Gender.Male},
            {Gender.Female, Mobile.Models.Enumerations.Gender.Female},
            {Gender.NotSet, null}
        };

        public MainNavigationViewModel(IMainNavigationViewManager viewManager)
            : base(viewManager)
        {
            ViewManager = viewManager ?? throw new ArgumentNullException(nameof(ViewManager));

            // These handlers are removed in Dispose, which also removes the invitation handler
            // that Initialize adds; removing a handler that was never added does nothing.
            AuthenticationService.NeedAuthentication += OnAuthNeeded;
            AuthenticationService.LogOutSuccess += OnLogOutSuccess;
            AuthenticationService.AuthenticationSuccess += OnAuthenticationSuccess;
        }

        public override void Dispose()
        {
            base.Dispose();

            AuthenticationService.NeedAuthentication -= OnAuthNeeded;
            AuthenticationService.LogOutSuccess -= OnLogOutSuccess;
            AuthenticationService.AuthenticationSuccess -= OnAuthenticationSuccess;
            InvitationService.InvitationRefreshed -= OnInvitationCountRefreshed;
        }

        /// <summary>
        /// Must run before index-based selection: GetIndexOf returns -1 and
        /// SelectFeatureItemAtIndex does nothing until FeatureItems is set here.
        /// </summary>
        public void Initialize()
        {
            InitializeFeatureService();

            // Started without awaiting; later readers await this same task instead of fetching the
            // profile again.
            UserProfileTask = AuthenticationService.GetUserProfileAsync(false);
            PlatformService.IsLoaded = true;

            // ToList takes a copy, so later changes to MainFeatureItems do not reach FeatureItems
            // or the view.
            FeatureItems = FeatureService.MainFeatureItems.ToList();

            RunOnUiThread(() => { ViewManager.FeatureItems = FeatureItems; });

            if (InvitationService != null)
            {
                // The handler is attached before the first refresh starts, so a result reported
                // through this event can reach it.
                InvitationService.InvitationRefreshed += OnInvitationCountRefreshed;
                RefreshNotification();
            }
        }

        /// <summary>
        /// Returns true only when the golfer is active with the first enabled handicap provider and
        /// their mapped gender differs from the profile gender, in which case the profile badge is
        /// flagged. Every other path returns false, including errors passed to HandleError.
        /// </summary>
        public async Task<bool> ValidateGender()
        {
            try
            {
                var handicapProviderTask = LinkedHandicapUtil.GetFirstEnabledProviderAsync();

                UserProfileTask ??= AuthenticationService.GetUserProfileAsync(false);
                
                // Both lookups run at the same time, and after WhenAll the Result reads below do
                // not block.
                await Task.WhenAll(UserProfileTask, handicapProviderTask);

                var accessGolfer = await LinkedHandicapUtil.GetCustomerAccessGolferAsync(handicapProviderTask.Result);

                // A null golfer also fails this pattern, so it returns early without touching the
                // badge.
                if (accessGolfer is not { AccessStatus: CyleRa.Services.Graph.Abstractions.V2.Models.GPA.Golfer.AccessStatus.Active })
                {
                    //If customer isn't active member yet, don't bother checking
                    return false;
                }

                // Example: golfer Female and profile Male gives Female != Male, so the badge is
                // flagged. Golfer NotSet maps to null, which also differs from a profile gender of
                // Male.
                if (_genderConvers.TryGetValue(accessGolfer.Gender, out var genderBadge))
                {
                    if (genderBadge != UserProfileTask.Result.Gender)
                    {
                        ViewManager.UpdateProfileBadge(true);
                        return true;
                    }
                }
                // Reached when the genders match or the golfer's gender is not in the map; the
                // badge is updated without the flag.
                ViewManager.UpdateProfileBadge();
            } 
            catch (Exception e) { HandleError(e); }

            return false;
        }

        /// <summary>
        /// Refresh notification icon on navigation if you need to update (of if you create notification while on competition page)
        /// </summary>
        public virtual void RefreshNotification()
        {
            // The badge update is posted to the UI thread and not awaited, so the invitation
            // refresh below starts without waiting for it.
            RunOnUiThread(async () =>
            {
                await ViewManager.UpdateProfileBadge();
            });

            // When a refresh fails, the invitation badge is cleared to zero instead of keeping an
            // old count.
            Action<Exception> error = (Exception exception) =>
            {
                SetNotificationBadge(0);
            };
            InvitationService.RefreshInvitations(error, true);
        }

        ///<summary>Updates the navigation notification badge. Calls underling view manager method</summary>
        protected virtual void SetNotificationBadge(int count)
        {
            RunOnUiThread(() => { ViewManager.OnInvitationCountRefreshed(count); });
        }


        ///<summary>Updates the navigation notification badge. Calls underling view manager method</summary>
        protected virtual void OnInvitationCountRefreshed(object sender, CompeteInvitationEventArgs e)
        {
            // Event handlers return void, so this forwards to the awaitable method, which
            // subclasses can override.
            OnInvitationCountRefreshedAsync(sender, e);
        }

        ///<summary>Updates the navigation notification badge. Calls underling view manager method</summary>
        protected virtual async Task OnInvitationCountRefreshedAsync(object sender, CompeteInvitationEventArgs e)
        {
            // Reuses the shared profile task and creates it if this handler runs before
            // Initialize.
            var customerProfile = await (UserProfileTask ??= AuthenticationService.GetUserProfileAsync(false));
            var count = e.Count;

            // Invitations the current user sent are taken off the count. Example: e.Count is 3 and
            // one invitation's first sender has a customer id equal to the profile Guid, compared
            // case-insensitively, so the count becomes 2.
            foreach (var invitation in e.Invitations)
            {
                if (invitation is not GraphInvitation graphInvitation) continue;

                var inviteSender = graphInvitation?.InviteData?.SentBy?.FirstOrDefault();

                if(inviteSender == null) continue;

                var inviteCustomerId = ((CustomerBase) (inviteSender?.Customer))?.CustomerId.ToString();

                if (inviteCustomerId.Equals(customerProfile?.Guid, StringComparison.OrdinalIgnoreCase))
                {
                    count--;
                }
            }

            // Keeps the badge from going negative when more self-sent invitations are found than
            // e.Count reports.
            if(count < 0) count = 0;

            SetNotificationBadge(count);
        }

        public void SelectDefaultFeatureItem()
        {
            // Selects Play only when it is not null.
            if (FeatureItem.Play is { } value)
                SelectFeatureItem(value);
        }

        public void SelectFeatureItem(FeatureItem featureItem)
        {
            // A main item that is already selected is not activated again. Other items are
            // activated every time and leave SelectedFeatureItem unchanged.
            if (FeatureService.MainFeatureItems.Contains(featureItem))
            {
                if (SelectedFeatureItem != featureItem)
                {
                    SelectedFeatureItem = featureItem;
                    ActivateFeature(featureItem);
                }
            }
            else ActivateFeature(featureItem);
        }

        public void SelectPlayFeatureItem()
        {
            // Goes straight to ActivateFeature, so SelectedFeatureItem is not updated even if Play
            // is a main item.
            ActivateFeature(FeatureItem.Play);
        }

        public void SelectFeatureItemAtIndex(int featureItemIndex)
        {
            // An index out of range, or a list that is still null before Initialize, is ignored.
            if (FeatureItems?.IsIndexValid(featureItemIndex) == true)
            {
                var featureItem = FeatureItems[featureItemIndex];
                SelectFeatureItem(featureItem);
            }
        }

        public int GetIndexOf(FeatureItem featureItem)
        {
            // Gives -1 both when the item is missing and when the list has not been built yet.
            return FeatureItems?.IndexOf(featureItem) ?? -1;
        }

        #region Authentication

        protected virtual void OnAuthNeeded(object sender, EventArgs e)
        {
            // Stops a second login view from opening when authentication is requested again while
            // one is showing.
            if(!PlatformService.IsLoginViewShowing)
            ViewManager?.ShowLoginView();
        }
        protected virtual void OnLogOutSuccess(object sender, LogOutSuccessEventArgs e)
        {
            // Login and logout both reload the badge, since the invitations shown depend on the
            // signed-in user.
            RefreshNotification();
        }

        protected virtual void OnAuthenticationSuccess(object sender, AuthenticationSuccessEventArgs e)
        {
            RefreshNotification();
        }
        #endregion

        #region Feature
        protected IFeatureService FeatureService => Locator.Get<IFeatureService>();

        protected virtual void InitializeFeatureService()
        {
            // Removing before adding leaves this instance with one subscription even if Initialize
            // runs more than once.
            FeatureService.FeatureItemActivated -= OnFeatureItemActivated;
            FeatureService.FeatureItemActivated += OnFeatureItemActivated;
        }

        protected virtual void OnFeatureItemActivated(object sender, FeatureItemEventArgs e)
        {
            ActivateFeature(e.Feature);
        }

        protected virtual void ActivateFeature(FeatureItem feature)
        {
            var index = FeatureService.GetMainFeatureIndex(feature);
            // Example: a feature at main index 2 activates tab 2 of the main navigation, while a
            // feature outside the main items gets -1 and opens through the view manager's
            // ActivateFeature.
            if (index > -1)
            {
                RunOnUiThread(() => { ViewManager.ActivateMainFeature(feature, index); });
            }
            else
            {
                RunOnUiThread(() => { ViewManager.ActivateFeature(feature); });
            }
        }
        #endregion
    }
}
