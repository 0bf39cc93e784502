/*
 * Shows the settings rows that the view model supplies and carries out its navigation requests.
 * OnCreateView inflates the layout and hands the screen to a new view model built with the
 * authentication service. The screen keeps no reference to that view model, which reaches the
 * screen only through the view-manager callbacks. Each row runs its item's Click, and every screen
 * opens through Open on the UI thread; URLs travel as the argument to the web view screen.
 */
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Cylera.Mobile.Services.AuthenticationService;
using CyleRa.Business.Privacy;
using ViewItem = CyleRa.Compete.Base.Models.ViewItem;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.Settings.Models;
using CyleRa.Compete.Settings.ViewManagers;
using CyleRa.Compete.Settings.ViewModels;
using Fragment = AndroidX.Fragment.App.Fragment;

namespace CyleRa.Compete.Droid.Screens.Settings
{
    /// <summary>
    /// The settings list (006's GeneralSettingsViewModel), the more menu's Privacy item: the
    /// region's legal links open in the web view; signed in, Social Preferences opens the privacy
    /// settings and Linked Accounts the connected accounts.
    /// </summary>
    public class GeneralSettingsScreen : Fragment, IGeneralSettingsViewManager
    {
        public const string Name = "general_settings";

        private View view;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = inflater.Inflate(Resource.Layout.screen_general_settings, container, false);
            new GeneralSettingsViewModel(this, Locator.Get<IAuthenticationService>()).Initialize();
            return view;
        }

        /// <summary>
        /// Called by the view model, possibly off the UI thread; rows are cleared first so a repeat
        /// call replaces them.
        /// </summary>
        public void LoadItems(IList<ViewItem> items) => Activity?.RunOnUiThread(() =>
        {
            var list = view.FindViewById<LinearLayout>(Resource.Id.acct_settings_list);
            list.RemoveAllViews();
            // The foreach casts every ViewItem to SettingListItem, so an item of any other type
            // throws InvalidCastException.
            foreach (SettingListItem item in items)
            {
                var row = new TextView(view.Context) { Id = Resource.Id.acct_setting, Text = item.TitleText };
                row.Click += (s, e) => item.Click?.Invoke();
                list.AddView(row);
            }
        });

        public void ShowPrivacySettings() => Open(MainActivity.PrivacySettingsScreen, null);

        public void ShowNotificationSettings()
        {
            // Opens the system's notification settings page for this package, using a package: URI
            // built from the context's package name.
            StartActivity(new Intent("android.settings.APP_NOTIFICATION_SETTINGS", Android.Net.Uri.Parse("package:" + Context.PackageName)));
        }

        public void ShowConnectedAccounts() => Open(ConnectedAccountsScreen.Name, null);

        /// <summary>
        /// The title is not used; only the url reaches the web view screen, as its argument.
        /// </summary>
        public void OpenUrl(string title, string url) => Open(WebViewScreen.Name, url);

        /// <summary>
        /// The preference center is shown by the privacy service, not by this fragment.
        /// </summary>
        public void LoadSolviTroPreferences() => Locator.Get<IPrivacyService>().ShowPreferenceCenter();

        /// <summary>
        /// Does nothing if the fragment is detached or there is no current MainActivity.
        /// </summary>
        private void Open(string screen, object argument) => Activity?.RunOnUiThread(() => MainActivity.Current?.OpenScreen(screen, argument));
    }
}
