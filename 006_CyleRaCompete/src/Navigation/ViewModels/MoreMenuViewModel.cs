/*
 * Drives a "more" menu screen. It sets its bindable texts and flags, and the list of feature items
 * it shows, from whether the user is signed in, and it routes menu taps to the view manager for
 * navigation. The constructor registers for auth service events through a listener, and Dispose
 * removes that registration. Initialize first checks the location permission and then calls
 * ReloadView. ReloadView reads the auth state on a thread-pool task, sets the texts and flags,
 * builds the feature list, and sends every view update back through RunOnUiThread. Auth success
 * and log-out events call ReloadView again, so the menu follows sign-in changes.
 */
using Akavache;
using Cylera.Mobile.Services.Authentication.Models;
using Cylera.Mobile.Services.AuthenticationService;
using CyleRa.Compete.Alerts.Models;
using CyleRa.Compete.Base.ViewModels;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.Features.Base.Util;
using CyleRa.Compete.Features.HandicapLinking;
using CyleRa.Compete.Models;
using CyleRa.Compete.Navigation.Models;
using CyleRa.Compete.Navigation.ViewManagers;
using CyleRa.Compete.Services.AppSettings.Model;
using CyleRa.Compete.Services.Common;
using CyleRa.Compete.Services.Feature;
using CyleRa.Compete.Util;
using Microsoft.Maui.ApplicationModel;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace CyleRa.Compete.Navigation.ViewModels
{
    public class MoreMenuViewModel : BaseViewModel, IAuthServiceEventHandler
    {
        #region Properties

        protected IMoreMenuViewManager ViewManager { get; }

        protected IAuthenticationService AuthService { get; }

        protected IFeatureService FeatureService { get; }

        /// <summary>
        /// Wraps this instance as the auth event handler. It is registered in the constructor and
        /// unregistered only in Dispose, so an instance that is never disposed keeps getting auth
        /// events.
        /// </summary>
        protected AuthServiceEventListener AuthServiceListener { get; }

        #endregion

        #region Bindable Properties

        /// <summary>
        /// Holds the profile's first name when signed in, which may be null if the profile comes
        /// back null, and "Guest" otherwise. It is set off the UI thread, and the view reads it
        /// when UpdateUi runs.
        /// </summary>
        public string TitleText { get; protected set; }

        public string AccountActionText { get; protected set; }

        public bool LanreDorBadgeVisible { get; protected set; }

        public bool CreateAccountActionVisible { get;  protected set; }

        public string LogInOrOutActionText { get;  protected set; }

        #endregion

        #region Initialization

        public MoreMenuViewModel(IMoreMenuViewManager viewManager, IAuthenticationService authService, IFeatureService featureService)
            : base(viewManager)
        {
            // Each dependency must be non-null, or construction throws ArgumentNullException.
            ViewManager = (viewManager ?? throw new ArgumentNullException(nameof(viewManager)));
            AuthService = authService ?? throw new ArgumentNullException(nameof(authService));
            FeatureService = featureService ?? throw new ArgumentNullException(nameof(FeatureService));
            // The listener must exist before SubscribeToEvents, because registration goes through
            // it.
            AuthServiceListener = new AuthServiceEventListener(this);

            SubscribeToEvents();
        }

        public override void Dispose()
        {
            base.Dispose();
            UnSubscribeToEvents();
        }

        public void SubscribeToEvents()
        {
            AuthServiceListener.RegisterAuthServiceEvents(AuthService);
        }

        public void UnSubscribeToEvents()
        {
            AuthServiceListener.UnregisterAuthServiceEvents(AuthService);
        }

        /// <summary>
        /// The returned task is not awaited, so Initialize returns before the permission prompt
        /// ends. ReloadView runs afterwards whether or not access was granted.
        /// </summary>
        public void Initialize()
        {
            CheckPermissionsAsync(ReloadView);
        }
        #endregion

        #region Permissions
        /// <summary>
        /// Asks for access only when the current status is not Granted, and ignores the answer. The
        /// completion handler then runs in every case that does not throw, and a null handler is
        /// skipped.
        /// </summary>
        protected virtual async Task CheckPermissionsAsync(Action completionHandler)
        {
            if (await Permissions.CheckStatusAsync<Permissions.LocationWhenInUse>() != PermissionStatus.Granted)
            {
                await Permissions.RequestAsync<Permissions.LocationWhenInUse>();
            }
            completionHandler?.Invoke();
        }

        /// <summary>
        /// Builds an alert whose "Settings" action opens the app's permission settings. The cancel
        /// action has no handler, so it only dismisses the alert.
        /// </summary>
        void ShowPermissionsPopup()
        {
            var alert = new Alert.Builder()
             .SetTitle("Allow Compete to use your location")
             .SetMessage("GPS and auto-scoring functionality requires the use of your location.")
             .AddAction("Settings", AlertActionStyle.Default, a =>
             {
                 ViewManager.ShowPermissionAppSettings();
             })
             .AddAction(TextResource.DialogActionCancel, AlertActionStyle.Destructive, null)
             .Build();

            PresentAlert(alert);
        }
        #endregion

        #region Interaction Events

        /// <summary>
        /// Runs on the thread pool because IsAuthenticated is awaited. Navigation is passed back
        /// through RunOnUiThread, and a failure goes to HandleError instead of staying in an
        /// unobserved task.
        /// </summary>
        public void PerformAccountAction()
        {
            Task.Run(async () =>
             {
                 try
                 {
                     if (await AuthService.IsAuthenticated())
                     {
                         RunOnUiThread(ViewManager.ShowAccountView);
                     }
                     else
                     {
                         RunOnUiThread(ViewManager.ShowLoginView);
                     }
                 }
                 catch (Exception e)
                 {
                     HandleError(e);
                 }
             });
        }

        /// <summary>
        /// When signed in, this logs out and then clears the profile reminder. It does not refresh
        /// the menu text itself; that happens only if a LogOutSuccessEventArgs reaches
        /// OnAuthChangeEventPosted.
        /// </summary>
        public void PerformLogInOrOutAction()
        {
            Task.Run(async () =>
           {
               try
               {
                   if (await AuthService.IsAuthenticated())
                   {
                       await AuthService.InvalidateAuthenticationAsync();
                       ClearCompleteProfileReminder();
                   }
                   else
                   {
                       RunOnUiThread(ViewManager.ShowLoginView);
                   }
               }
               catch (Exception e)
               {
                   HandleError(e);
               }
           });
        }

        /// <summary>
        /// Stores false under the reminder key. It does nothing when no ISecureBlobCache is
        /// registered with the locator.
        /// </summary>
        protected virtual void ClearCompleteProfileReminder()
        {
            var securedCache = Locator.Get<ISecureBlobCache>();
            if (securedCache == null)
            {
                return;
            }
            securedCache.InsertObject("CompleteProfileKey", false);
        }

        /// <summary>
        /// Opens login only for a guest; when the user is signed in this does nothing.
        /// </summary>
        public void PerformCreateAccountAction()
        {
            Task.Run(async () =>
           {
               try
               {
                   if (!await AuthService.IsAuthenticated())
                   {
                       RunOnUiThread(ViewManager.ShowLoginView);
                   }
               }
               catch (Exception e)
               {
                   HandleError(e);
               }
           });
        }

        #endregion

        #region UI Update
        
        /// <summary>
        /// The steps run in order: ReloadUi, then the feature items, both using the same auth
        /// state. Because the catch handles any failure, IsLoading is reset to false even when a
        /// step throws. If ReloadUi throws, the feature list is not rebuilt.
        /// </summary>
        protected void ReloadView()
        {
            Task.Run(async () =>
            {
                IsLoading = true;

                try
                {
                    var isAuthenticated = await AuthService.IsAuthenticated();
                    await ReloadUi(isAuthenticated);
                    await ReloadFeatureItemsAsync(isAuthenticated);
                } catch(Exception e)
                {
                    HandleError(e);
                }
                IsLoading = false;
            });
        }

        public void ToolbarAction()
        {
            Task.Run(ToolbarActionAsync);
        }

        /// <summary>
        /// The profile is shown to a signed-in user and login to a guest. IsLoading is cleared
        /// after the catch, so an error in IsAuthenticated does not leave the loading state on.
        /// </summary>
        protected async Task ToolbarActionAsync()
        {
            IsLoading = true;
            try
            {
                if (await AuthService.IsAuthenticated())
                {
                    RunOnUiThread(ViewManager.ShowPersonalProfile);
                }
                else
                {
                    RunOnUiThread(ViewManager.ShowLoginView);
                }
            }
            catch (Exception e)
            {
                HandleError(e);
            }
            IsLoading = false;
        }

        /// <summary>
        /// forceFetch is passed to the profile fetch, so callers can skip a cached profile. The
        /// badge is hidden in both branches. UpdateUi is queued only after all properties are set,
        /// so the view reads a consistent set.
        /// </summary>
        protected async Task ReloadUi(bool isAuthenticated, bool forceFetch = false)
        {
            if (isAuthenticated)
            {
                var profile = await AuthService.GetUserProfileAsync(forceFetch);
                TitleText = profile?.FirstName;
                AccountActionText = "View or Edit Profile";
                LanreDorBadgeVisible = false;
                CreateAccountActionVisible = false;
                LogInOrOutActionText = "Log Out";
            }
            else
            {
                TitleText = "Guest";
                AccountActionText = "Log In to Manage Account";
                LanreDorBadgeVisible = false;
                CreateAccountActionVisible = true;
                LogInOrOutActionText = "Log In";
            }

            RunOnUiThread(ViewManager.UpdateUi);
        }

        /// <summary>
        /// A signed-in user gets six items by default; a guest gets only About and Privacy.
        /// </summary>
        protected async Task ReloadFeatureItemsAsync(bool isAuthenticated)
        {
            IList<FeatureItem> featureItems = null;
            if (isAuthenticated)
            {
                featureItems = new List<FeatureItem>
                    {
                        FeatureItem.About,
                        FeatureItem.FindFriends,
                        FeatureItem.LinkedAccounts,
                        FeatureItem.MyCompetitions,
                        FeatureItem.Privacy,
                        FeatureItem.DeleteAccount
                    };

                var accessGolfer = await LinkedHandicapUtil.GetCustomerAccessGolferAsync(null);
                var placemark = await LocationManagerUtil.GetReverseGeocodingAsync(new CancellationTokenSource());

                // A null golfer fails both status comparisons, so the item needs linking enabled
                // for the reverse-geocoded placemark and a status of CreationError or Complete.
                if (await LinkedHandicapUtil.IsLinkedHandicapEnabled(placemark)
                    && (accessGolfer?.AccessStatus == CyleRa.Services.Graph.Abstractions.V2.Models.GPA.Golfer.AccessStatus.CreationError
                    || accessGolfer?.AccessStatus == CyleRa.Services.Graph.Abstractions.V2.Models.GPA.Golfer.AccessStatus.Complete))
                {
                    // Index 4 puts the item between MyCompetitions and Privacy, giving About,
                    // FindFriends, LinkedAccounts, MyCompetitions, MyHandicapIndex, Privacy,
                    // DeleteAccount.
                    featureItems.Insert(4, FeatureItem.MyHandicapIndex);
                }
                accessGolfer = null;
            }
            else
            {
                featureItems = new List<FeatureItem>
                    {
                        FeatureItem.About,
                        FeatureItem.Privacy
                    };
            }

            // Developer mode is appended last, only when the signed-in email appears in the remote
            // config whitelist. A missing config or list leaves it out.
            if (isAuthenticated)
            {
                var authData = await AuthService.GetUserProfileAsync();
                var appConfigurations = await Locator.Get<IRemoteConfigService>().GetAppSettingsAsync();
                List<string> whiteListedEmail = appConfigurations?.DevModeWhiteList;

                if (whiteListedEmail != null && whiteListedEmail.Contains(authData?.EmailAddress))
                {
                    featureItems.Add(FeatureItem.DeveloperMode);
                }
            }

            // Assigned on the UI thread because the view manager presents the list.
            RunOnUiThread(() =>
            {
                ViewManager.FeatureItems = featureItems;
            });
        }
        #endregion

        #region Navigation

        /// <summary>
        /// Activation of every item is handed to the feature service.
        /// </summary>
        public virtual void ActivateFeatureItem(FeatureItem item)
        {
            if (item == FeatureItem.LinkedAccounts)
            {
                FeatureService.ActivateFeatureItem(item);
                return;
            }
            FeatureService.ActivateFeatureItem(item);
        }
        #endregion

        #region Event Handling

        /// <summary>
        /// Only sign-in success and log-out reload the menu; other auth events are ignored here.
        /// </summary>
        public void OnAuthChangeEventPosted(object sender, EventArgs e)
        {
            if (e is AuthenticationSuccessEventArgs || e is LogOutSuccessEventArgs)
            {
                ReloadView();
            }
        }

        public void OnAccountCreateEventPosted(object sender, EventArgs e)
        {
            
        }
        #endregion
    }
}
