/*
 * Shows a plain list of settings items in an ordinary fragment rather than a RoundScreen. Each
 * SettingListItem becomes a TextView, and tapping it calls that item's TriggerOnClick. When no
 * items are given, the screen falls back to a row with the app's name and version plus links built
 * by Link. Those links go through OpenUrl to the web view screen, and PushItems opens this screen
 * again under Name with a new list.
 */
using System.Collections.Generic;
using Android.OS;
using Android.Views;
using Android.Widget;
using CyleRa.Compete.About.ViewManagers;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.Common;
using CyleRa.Compete.Settings.Models;
using CyleRa.Compete.Util;
using ViewItem = CyleRa.Compete.Base.Models.ViewItem;
using Fragment = AndroidX.Fragment.App.Fragment;

namespace CyleRa.Compete.Droid.Screens.Settings
{
    /// <summary>
    /// The more menu's About (no view model takes IAboutPageViewManager): the app's name and version,
    /// then the settings list's legal links, which open in the web view; a sub-page is this screen
    /// with the items given.
    /// </summary>
    public class AboutScreen : Fragment, IAboutPageViewManager
    {
        public const string Name = "feature_about";

        private View view;

        public AboutScreen(IList<ViewItem> items)
        {
            Items = items;
        }

        public IList<ViewItem> Items { get; private set; }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = inflater.Inflate(Resource.Layout.screen_about, container, false);
            // Items is null for the top page, so the defaults are built here; a given list, even
            // an empty one, is shown as it is.
            LoadItems(Items ?? new List<ViewItem>
            {
                new SettingListItem { TitleText = Locator.Get<IAppVersionService>().AppNameAndVersion },
                Link(TextResource.TermsOfUse, TextResource.TermsOfUseUrl),
                Link(TextResource.PrivacyPolicy, TextResource.PrivacyPolicyUrl),
            });
            return view;
        }

        public void LoadItems(IList<ViewItem> items)
        {
            Items = items;
            // view is set only in OnCreateView, so LoadItems must not run before it.
            var list = view.FindViewById<LinearLayout>(Resource.Id.acct_about_list);
            // Clearing first makes a repeated call replace the rows instead of appending to them.
            list.RemoveAllViews();
            // The loop variable's declared type casts each element, so every item must be a
            // SettingListItem or an InvalidCastException is thrown.
            foreach (SettingListItem item in items)
            {
                var row = new TextView(view.Context) { Id = Resource.Id.acct_about_item, Text = item.TitleText };
                row.Click += (s, e) => item.TriggerOnClick();
                list.AddView(row);
            }
        }

        public void PushItems(string title, IList<ViewItem> items) => MainActivity.Current?.OpenScreen(Name, items);

        public void OpenUrl(string title, string url) => MainActivity.Current?.OpenScreen(WebViewScreen.Name, url);

        /// <summary>
        /// Each link's Click captures its own url, so every link opens its own page.
        /// </summary>
        private SettingListItem Link(string title, string url) => new SettingListItem { Clickable = true, TitleText = title, Click = () => OpenUrl(title, url) };
    }
}
