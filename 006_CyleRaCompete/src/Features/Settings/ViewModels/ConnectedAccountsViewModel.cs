/*
 * Builds the rows of a connected-accounts settings screen and handles their on/off switches.
 * Initialize starts InitializeAsync in the background and, on the main thread, requests
 * location-when-in-use permission if it isn't granted. InitializeAsync gathers each account's link
 * status and location-based eligibility, then hands the rows to the view manager. Each row's
 * switch calls ShowUSGAAlert or ShowMELRONIXAlert, which present alerts and move the switch
 * through a setter the view supplies via the Set…ToggleSwitchAction methods. A confirmed
 * disconnect runs in the background and ends by rerunning InitializeAsync, and IsLoading is shared
 * across all of these paths.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using CyleRa.Compete.Alerts.Models;
using CyleRa.Compete.Alerts.Util;
using CyleRa.Compete.Base.ViewModels;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.Features.CoursePlay.Util;
using CyleRa.Compete.Features.HandicapLinking;
using CyleRa.Compete.Services.Analytics.Util;
using CyleRa.Compete.Services.Common;
using CyleRa.Compete.Services.GraphApi.Services;
using CyleRa.Compete.Services.Pools;
using CyleRa.Compete.Util;
using CyleRa.Services.Graph.Abstractions.V2.Models.GPA;
using CyleRa.Services.Graph.Abstractions.V2.Models.GPA.Golfer;
using Microsoft.Maui.ApplicationModel;

namespace CyleRa.Compete.Features.Settings.ViewModels {
    public class ConnectedAccountsViewModel : BaseViewModel {
        public List<ConnectedAccountsItem> AccountsList { get; set; }
        public IConnectedAccountsViewManager ViewManager { get; set; }
        /// <summary>
        /// Set once in the constructor; it supplies the link status that seeds the switch and
        /// performs the unlink.
        /// </summary>
        protected IWKWPoolsService MELRONIXPoolsService { get; }

        /// <summary>
        /// Resolved from the locator on every access rather than injected through the constructor.
        /// </summary>
        ILinkedHandicapService LinkedHandicapService => Locator.Get<ILinkedHandicapService>();

        public Action<bool> MELRONIXSwitchToggleAction { get; set; }    // Action to toggle MELRONIX switch on/off
        public Action<bool> USGASwitchToggleAction { get; set; }    // Action to toggle USGA switch on/off

        /// <summary>
        /// Set by InitializeAsync and null when no golfer access is returned; the row setup reads
        /// it through ?. and DisconnectUSGAAccountAsync checks it before revoking.
        /// </summary>
        public AccessGolfer AccessGolfer { get; set; }
        /// <summary>
        /// Kept so DisconnectUSGAAccountAsync can pass its Name when revoking access.
        /// </summary>
        public GPAProvider Provider { get; set; }

        public ConnectedAccountsViewModel(IConnectedAccountsViewManager viewManager, IWKWPoolsService poolsService) : base(viewManager) {
            ViewManager = viewManager;
            MELRONIXPoolsService = poolsService;
        }

        public virtual void Initialize() {
            // Prompts ability to enable location when account setting is opened.
            _ = Task.Run(InitializeAsync).ContinueWith(t => {
                // Reading Exception marks the fault as observed so it isn't raised as an
                // unobserved task exception; this continuation runs only on fault and clears the
                // loading flag that InitializeAsync would otherwise leave set.
                _ = t.Exception;
                IsLoading = false;
            }, TaskContinuationOptions.OnlyOnFaulted);
            // The permission check and request run on the main thread; OnPermissionsGranted is
            // called once the request returns, whatever the user chose, and not at all when
            // permission was already granted.
            _ = MainThread.InvokeOnMainThreadAsync(async () => {
                var status = await Permissions.CheckStatusAsync<Permissions.LocationWhenInUse>();
                if (status != PermissionStatus.Granted) {
                    await Permissions.RequestAsync<Permissions.LocationWhenInUse>();
                    ViewManager.OnPermissionsGranted();
                }
            });
        }

        public virtual async Task InitializeAsync() {
            // Set before the awaits so loading shows for the whole refresh; on success it is
            // cleared at the end, on failure by the caller's fault continuation.
            IsLoading = true;

            // Check if Wing and Wedge account is Linked
            var accountStatus = await MELRONIXPoolsService.IsAccountLinkedAsync();

            // Check if USGA account is Linked
            AccessGolfer = await LinkedHandicapUtil.GetCustomerAccessGolferAsync(null);
            Provider = await LinkedHandicapUtil.GetFirstEnabledProviderAsync();

            CancellationTokenSource cancellationToken = new CancellationTokenSource();
            // Wagering and linked-handicap eligibility are both decided from this one
            // reverse-geocoded location.
            var location = await LocationManagerUtil.GetReverseGeocodingAsync(new CancellationTokenSource());

            //Check is location is enabled for wagering
            var isWageringEnabled = await WageringUtil.IsWagerOptionEnable(cancellationToken, location);

            var isUSGAEnabled = await LinkedHandicapUtil.IsLinkedHandicapEnabled(location);

            // A new list on each run, so a refresh after a disconnect replaces the rows instead of
            // appending to them.
            AccountsList = new List<ConnectedAccountsItem>();
            // The USGA row appears when the location allows linked handicaps, and also when a link
            // is Pending or Linked even if it doesn't, so the player can still cancel or unlink
            // it there.
            if (isUSGAEnabled || (AccessGolfer?.AccessStatus == AccessStatus.Linked) || (AccessGolfer?.AccessStatus == AccessStatus.Pending)) {
                // The switch starts on for Pending as well as Linked; e.g. status Pending with
                // isUSGAEnabled false still gives a row with its switch on, and turning it off
                // offers to cancel the request.
                AccountsList.Add(new ConnectedAccountsItem {
                    SwitchAction = ShowUSGAAlert,                                               // Show Alert on Switch Action
                    SetToggleSwitchAction = SetUSGAToggleSwitchAction,                          // Set Toggle Switch Action on Toggle switch
                    InitialSwitchState = (AccessGolfer?.AccessStatus == AccessStatus.Linked) || (AccessGolfer?.AccessStatus == AccessStatus.Pending),
                        AccountsType = ConnectedAccountsType.USGA,                                              // Determine if the account is a MELRONIX account or USGA Account
                        Golfer = AccessGolfer,
                        MyHandicapIndexClickAction = OnMyHandicapIndexClick
                });
            }

            // Unlike the USGA row, an existing link alone doesn't keep this row; it shows only
            // where the location allows wagering.
            if (isWageringEnabled) {
                AccountsList.Add(new ConnectedAccountsItem {
                    SwitchAction = ShowMELRONIXAlert,                                                // Show Alert on Switch Action
                    SetToggleSwitchAction = SetMELRONIXToggleSwitchAction,                           // Set Toggle Switch Action on Toggle switch
                    InitialSwitchState = accountStatus,                                         // Create a Switch toggle and set it to the wallet status.
                    AccountsType = ConnectedAccountsType.MELRONIX
                });
            }

            // With neither row added, a placeholder item keeps the list non-empty so the view has
            // something to show.
            if (AccountsList.Count == 0) {
                AccountsList.Add(new NoAccountsItem());
            }

            // InitializeAsync usually runs on a thread-pool thread via Task.Run, so the list is
            // handed to the view on the UI thread.
            RunOnUiThread(() => {
                ViewManager.LoadItems(AccountsList);
            });

            IsLoading = false;
        }

        public virtual void ShowMELRONIXAlert(bool isChecked) {
            Alert alert;
            var builder = new Alert.Builder();

            // Turning the switch on links nothing here; it shows a sign-up notice and flips the
            // switch back off.
            if (isChecked) {
                alert = builder
                    .SetTitle(TextResource.MELRONIXSignUpTitle)
                    .SetMessage(TextResource.MELRONIXSignUpBody)
                    .AddAction(TextResource.DialogActionClose, AlertActionStyle.Default, a => {})
                    .Build();

                RunOnUiThread(() => {
                    MELRONIXSwitchToggleAction(false);
                });
            } else {
                // Turning it off asks for confirmation: Cancel puts the switch back on, and
                // Disconnect unlinks in the background and rebuilds the list.
                alert = builder
                    .SetTitle(TextResource.DisconnectAlertTitle)
                    .SetMessage(TextResource.MELRONIXDisconnectAlertBody)
                    .AddAction(TextResource.DialogActionCancel, AlertActionStyle.Cancel, a => {
                        MELRONIXSwitchToggleAction(true);
                    })
                    .AddAction(TextResource.DisconnectBtnLabel, AlertActionStyle.Destructive, a => {
                        DisconnectMELRONIXAccount();
                    }).Build();
            }

            RunOnUiThread(() => {
                AlertUtil.PresentAlert(alert);
            });
        }

        /// <summary>
        /// The view hands in its switch setter here; ShowMELRONIXAlert calls it without a null check, so
        /// this must run first.
        /// </summary>
        public virtual void SetMELRONIXToggleSwitchAction(Action<bool> toggleSwitchAction) {
            MELRONIXSwitchToggleAction = toggleSwitchAction;
        }

        public virtual void DisconnectMELRONIXAccount() {
            // Fire-and-forget wrapper with the same fault handling as Initialize, so a failed
            // unlink still clears the loading state.
            _ = Task.Run(DisconnectMELRONIXAccountAsync).ContinueWith(t => {
                _ = t.Exception;
                IsLoading = false;
            }, TaskContinuationOptions.OnlyOnFaulted);
        }

        public virtual void DisconnectUSGAAccount() {
            // Same pattern as DisconnectMELRONIXAccount, for the handicap link.
            _ = Task.Run(DisconnectUSGAAccountAsync).ContinueWith(t => {
                _ = t.Exception;
                IsLoading = false;
            }, TaskContinuationOptions.OnlyOnFaulted);
        }

        public virtual void ShowUSGAAlert(bool isChecked) {
            // Turning on only opens the linking prompt and records the analytics event; the switch
            // isn't changed here.
            if (isChecked) {
                RunOnUiThread(() => {
                    ViewManager?.ShowLinkedHandicapPrompt();
                });

                AnalyticsFactory.ReportLinkedHandicapToggleOn();
            } else {
                // The switch is put back on at once, so it only turns off after the user confirms
                // below; Cancel leaves it on.
                USGASwitchToggleAction(true);

                string title, message;

                // AccessGolfer is only dereferenced here, assuming the switch was on, which
                // InitialSwitchState allows only for Pending or Linked access.
                if (AccessGolfer.AccessStatus == AccessStatus.Pending) {
                    // Pending requests get cancel wording; any other status, normally Linked, gets
                    // unlink wording.
                    title = TextResource.LinkedAccountsCancelPendingTitle;
                    message = TextResource.LinkedAccountsCancelPendingMessage;
                } else {
                    title = TextResource.LinkedAccountsUnlinkAccountTitle;
                    message = TextResource.LinkedAccountsUnlinkAccountMessage;
                }

                var builder = new Alert.Builder();
                var alert = builder
                    .SetTitle(title)
                    .SetMessage(message)
                    .SetShowCustomAlert(true)
                    .AddAction(TextResource.DialogActionCancel, AlertActionStyle.Cancel, a => {})
                    .AddAction(TextResource.LinkedASccountsConfirmAndUnlink, AlertActionStyle.Destructive, a => {
                        // The revoke starts in the background and the switch turns off right away,
                        // before the revoke finishes; the rebuild at the end of the revoke sets
                        // the final rows.
                        DisconnectUSGAAccount();
                        USGASwitchToggleAction(false);

                        AnalyticsFactory.ReportLinkedHandicapToggleOff();
                    })
                    .Build();
                RunOnUiThread(() => {
                    AlertUtil.PresentAlert(alert);
                });
            }
        }

        /// <summary>
        /// Same as for MELRONIX: ShowUSGAAlert calls USGASwitchToggleAction without a null check.
        /// </summary>
        public virtual void SetUSGAToggleSwitchAction(Action<bool> toggleSwitchAction) {
            USGASwitchToggleAction = toggleSwitchAction;
        }
        public virtual async Task DisconnectUSGAAccountAsync() {
            IsLoading = true;
            // Without golfer access there is nothing to revoke, but the list is still rebuilt.
            if(AccessGolfer != null) {
                await LinkedHandicapService.RevokeHandicapAccessAsync(Provider.Name, AccessGolfer.GolferId);
            }
            // Rebuilding makes rows and switches match the new state; e.g. after unlinking in a
            // location without linked handicaps, the status is no longer Pending or Linked and
            // isUSGAEnabled is false, so the USGA row disappears.
            await InitializeAsync();
            IsLoading = false;
        }

        protected virtual async Task DisconnectMELRONIXAccountAsync() {
            IsLoading = true;
            // After unlinking, InitializeAsync rereads the link status, so the wagering switch
            // reflects the result instead of the user's tap.
            await MELRONIXPoolsService.UnLinkMELRONIXAccountAsync();

            await InitializeAsync();
            IsLoading = false;
        }

        /// <summary>
        /// Tap handler for the handicap index on the USGA row; it opens the linked-handicap home
        /// screen on the UI thread.
        /// </summary>
        public virtual void OnMyHandicapIndexClick() {
            RunOnUiThread(() => {
                ViewManager?.ShowLinkedHandicapHome();
            });
        }
    }
}
