/*
 * Renders the connected-account rows that the view model pushes in, and sends the golfer's taps
 * back to it. OnCreateView inflates the layout, builds the view model with the pools service and
 * initializes it. LoadItems then rebuilds the list on the UI thread, with Row making one row per
 * item. Each row's switch works in both directions: the view model gets a setter it can call to
 * move the switch, and only changes the golfer makes reach the item's SwitchAction. Navigation
 * goes through MainActivity.OpenScreen on the UI thread, and the view model is disposed together
 * with the view.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.OS;
using Android.Views;
using Android.Widget;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.Features.Settings.ViewModels;
using CyleRa.Compete.Services.Pools;
using CyleRa.Compete.Util;
using CyleRa.Services.Graph.Abstractions.V2.Models.GPA.Golfer;
using Fragment = AndroidX.Fragment.App.Fragment;

namespace CyleRa.Compete.Droid.Screens.Settings
{
    /// <summary>
    /// The linked accounts (006's ConnectedAccountsViewModel), the more menu's Linked Accounts and
    /// the settings' row: the handicap account where handicaps link (or one linked or pending), the
    /// pools account where wagering is open. Switching the handicap on opens the link form,
    /// switching an account off asks before unlinking it; My Handicap Index opens its home.
    /// </summary>
    public class ConnectedAccountsScreen : Fragment, IConnectedAccountsViewManager
    {
        /// <summary>
        /// Screen key passed to OpenScreen; GeneralSettingsScreen.ShowConnectedAccounts opens this
        /// screen by it.
        /// </summary>
        public const string Name = "feature_linkedaccounts";

        /// <summary>
        /// Assigned only in OnCreateView, so every callback and OnDestroyView depend on that having
        /// run.
        /// </summary>
        private ConnectedAccountsViewModel viewModel;
        /// <summary>
        /// Root of the inflated layout; every FindViewById in the callbacks searches under it.
        /// </summary>
        private View view;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = inflater.Inflate(Resource.Layout.screen_connected_accounts, container, false);
            viewModel = new ConnectedAccountsViewModel(this, Locator.Get<IWKWPoolsService>());
            viewModel.Initialize();
            return view;
        }

        public override void OnDestroyView()
        {
            // Null-checked because the view model exists only once OnCreateView has run.
            viewModel?.Dispose();
            base.OnDestroyView();
        }

        /// <summary>
        /// The view model may call this from any thread, so the rebuild is marshalled; when the
        /// fragment has no Activity, the update is dropped.
        /// </summary>
        public void LoadItems(List<ConnectedAccountsItem> items) => Activity?.RunOnUiThread(() =>
        {
            var list = view.FindViewById<LinearLayout>(Resource.Id.acct_accounts_list);
            // Clearing first makes a later call, such as the reload after OnPermissionsGranted,
            // replace the rows instead of appending to them.
            list.RemoveAllViews();
            foreach (var item in items)
            {
                list.AddView(Row(item, list));
            }
        });

        /// <summary>
        /// Location was asked for: the accounts the place allows may have changed.
        /// </summary>
        public void OnPermissionsGranted() => Task.Run(viewModel.InitializeAsync);

        public void ShowLinkedHandicapPrompt() => Open(LinkHandicapInitScreen.Name);

        public void ShowLinkedHandicapHome() => Open(LinkedHandicapHomeScreen.Name);

        /// <summary>
        /// Shows or hides the busy indicator; Gone also frees its layout space.
        /// </summary>
        public void IsBusy(bool isBusy) => Activity?.RunOnUiThread(() => view.FindViewById(Resource.Id.acct_accounts_busy).Visibility = isBusy ? ViewStates.Visible : ViewStates.Gone);

        private View Row(ConnectedAccountsItem item, ViewGroup list)
        {
            var row = LayoutInflater.From(view.Context).Inflate(Resource.Layout.acct_row_account, list, false);
            var title = row.FindViewById<TextView>(Resource.Id.acct_account_title);
            var detail = row.FindViewById<TextView>(Resource.Id.acct_account_detail);
            var toggle = row.FindViewById<Switch>(Resource.Id.acct_account_switch);
            // The empty-state item shows only its title and message, hides the switch and returns
            // before any switch wiring.
            if (item is NoAccountsItem none)
            {
                title.Text = none.Title;
                detail.Text = none.EmptyMessage;
                toggle.Visibility = ViewStates.Gone;
                return row;
            }

            if (item.AccountsType == ConnectedAccountsType.USGA)
            {
                title.Text = TextResource.HandicapIndex;
                // With no golfer the row prompts to link; otherwise it reads Handicap ID, the
                // golfer's id and then Status's text, so a Pending golfer shows the pending
                // status.
                detail.Text = item.Golfer == null
                    ? TextResource.LinkedAccountsLinkYourHandicap
                    : $"{TextResource.LinkedAccountsHandicapId} {item.Golfer.GolferId} {TextResource.LinkedAccountsStatus} {Status(item.Golfer.AccessStatus)}";
                var home = row.FindViewById<TextView>(Resource.Id.acct_account_home);
                home.Text = TextResource.LinkedAccountsMyHandicapIndex;
                // My Handicap Index appears only for a Linked golfer; Pending, any other status or
                // no golfer keeps it hidden.
                home.Visibility = item.Golfer?.AccessStatus == AccessStatus.Linked ? ViewStates.Visible : ViewStates.Gone;
                // Each LoadItems inflates new rows, so this handler is attached once per row and
                // never stacks.
                home.Click += (s, e) => item.MyHandicapIndexClickAction?.Invoke();
            }
            else
            {
                title.Text = GetString(Resource.String.acct_account_pools);
                detail.Text = TextResource.MELRONIXAccountSubText;
            }

            // The view model sets the switch back as it decides; only the golfer's taps are its actions.
            var setting = false;
            // Set before CheckedChange is subscribed, so the initial state never triggers
            // SwitchAction.
            toggle.Checked = item.InitialSwitchState;
            // Hands the view model a setter that it can call later from any thread; the setter
            // runs on the UI thread.
            item.SetToggleSwitchAction?.Invoke(on => Activity?.RunOnUiThread(() =>
            {
                // Setting Checked raises CheckedChange synchronously inside this block, so the
                // flag is still true when the handler runs and the handler skips SwitchAction;
                // each row captures its own flag.
                setting = true;
                toggle.Checked = on;
                setting = false;
            }));
            toggle.CheckedChange += (s, e) =>
            {
                if (!setting)
                {
                    // Reports the switch's new state, for example false when the golfer turns an
                    // account off.
                    item.SwitchAction?.Invoke(toggle.Checked);
                }
            };
            return row;
        }

        /// <summary>
        /// Linked maps to the active text and Pending to the pending text; any other status falls
        /// through to inactive.
        /// </summary>
        private static string Status(AccessStatus status) => status switch
        {
            AccessStatus.Linked => TextResource.LinkHandicapActiveStatus,
            AccessStatus.Pending => TextResource.LinkHandicapPendingStatus,
            _ => TextResource.LinkHandicapInactiveStatus,
        };

        /// <summary>
        /// Passes no argument; nothing happens if the fragment is detached or there is no current
        /// MainActivity.
        /// </summary>
        private void Open(string screen) => Activity?.RunOnUiThread(() => MainActivity.Current?.OpenScreen(screen, null));
    }
}
