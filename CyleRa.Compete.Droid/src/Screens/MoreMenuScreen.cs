/*
 * Builds the more menu from a MoreMenuViewModel. It has fixed rows for the title, account, create
 * account, and log in or out; feature rows set through FeatureItems; and four account rows that
 * open their screens directly. OnCreateView wires every click and only then calls Initialize, so
 * the view model's first FeatureItems or UpdateUi call finds the view and its handlers ready.
 * UpdateUi copies the texts from the view model and uses CreateAccountActionVisible to decide
 * which rows show. The Show methods open screens through MainActivity.Current and do nothing when
 * it is null.
 */
using System.Collections.Generic;
using Android.OS;
using Android.Views;
using Android.Widget;
using Cylera.Mobile.Services.AuthenticationService;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.Navigation.Models;
using CyleRa.Compete.Navigation.ViewManagers;
using CyleRa.Compete.Navigation.ViewModels;
using CyleRa.Compete.Services.Feature;
using Fragment = AndroidX.Fragment.App.Fragment;

namespace CyleRa.Compete.Droid.Screens
{
    /// <summary>
    /// The Account tab signed in: the more menu (006's MoreMenuViewModel). The name opens the
    /// personal profile, the account button the account edit screen, a feature row its feature;
    /// the account area's own screens that nothing else opens have a button each, signed in.
    /// </summary>
    public class MoreMenuScreen : Fragment, IMoreMenuViewManager
    {
        private IList<FeatureItem> featureItems;
        private MoreMenuViewModel viewModel;
        private View view;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = inflater.Inflate(Resource.Layout.screen_more_menu, container, false);
            viewModel = new MoreMenuViewModel(this, Locator.Get<IAuthenticationService>(), Locator.Get<IFeatureService>());
            // The title row runs the view model's toolbar action, and its text comes from
            // TitleText in UpdateUi.
            view.FindViewById(Resource.Id.more_title).Click += (s, e) => viewModel.ToolbarAction();
            view.FindViewById(Resource.Id.more_account).Click += (s, e) => viewModel.PerformAccountAction();
            view.FindViewById(Resource.Id.more_create_account).Click += (s, e) => viewModel.PerformCreateAccountAction();
            view.FindViewById(Resource.Id.more_log_in_out).Click += (s, e) => viewModel.PerformLogInOrOutAction();
            view.FindViewById(Resource.Id.acct_more_suggested_friends).Click += (s, e) => MainActivity.Current?.OpenScreen(Account.SuggestedFriendsScreen.Name, null);
            view.FindViewById(Resource.Id.acct_more_activity).Click += (s, e) => MainActivity.Current?.OpenScreen(Account.ActivityFeedScreen.Name, null);
            view.FindViewById(Resource.Id.acct_more_notifications).Click += (s, e) => MainActivity.Current?.OpenScreen(Account.NotificationFeedScreen.Name, null);
            view.FindViewById(Resource.Id.acct_more_review).Click += (s, e) => MainActivity.Current?.OpenScreen(Settings.ReviewAppScreen.Name, null);
            viewModel.Initialize();
            return view;
        }

        public override void OnDestroyView()
        {
            // The null-conditional skips disposal when no view model was created.
            viewModel?.Dispose();
            base.OnDestroyView();
        }

        public IList<FeatureItem> FeatureItems
        {
            get => featureItems;
            set
            {
                featureItems = value;
                var list = view.FindViewById<LinearLayout>(Resource.Id.more_items);
                list.RemoveAllViews();
                // Expects a non-null list, and each set replaces all the feature rows.
                foreach (var item in value)
                {
                    // Resource names are built from the lowercased item name. An item that prints
                    // as Stats looks up the string feature_stats and the id more_stats.
                    var name = item.ToString().ToLowerInvariant();
                    // The view's context: the menu may be told after it left the screen.
                    var label = view.Resources.GetIdentifier("feature_" + name, "string", view.Context.PackageName);
                    // GetIdentifier returns 0 when no such resource exists, and the row then shows
                    // the item's ToString text unchanged.
                    var row = new TextView(view.Context) { Text = label != 0 ? view.Resources.GetString(label) : item.ToString() };
                    var id = view.Resources.GetIdentifier("more_" + name, "id", view.Context.PackageName);
                    // Without a matching id, the row keeps the id the TextView was created with.
                    if (id != 0)
                    {
                        row.Id = id;
                    }

                    // foreach gives each iteration its own item variable, so each row activates
                    // its own feature.
                    row.Click += (s, e) => viewModel.ActivateFeatureItem(item);
                    list.AddView(row);
                }
            }
        }

        /// <summary>
        /// Reads the view model's current texts and flags, so it must be called again after they
        /// change.
        /// </summary>
        public void UpdateUi()
        {
            view.FindViewById<TextView>(Resource.Id.more_title).Text = viewModel.TitleText;
            view.FindViewById<TextView>(Resource.Id.more_account).Text = viewModel.AccountActionText;
            view.FindViewById<TextView>(Resource.Id.more_log_in_out).Text = viewModel.LogInOrOutActionText;
            view.FindViewById(Resource.Id.more_create_account).Visibility = viewModel.CreateAccountActionVisible ? ViewStates.Visible : ViewStates.Gone;
            // The account area's own rows are a signed-in golfer's: they show where Create Account does not.
            foreach (var row in new[] { Resource.Id.acct_more_suggested_friends, Resource.Id.acct_more_activity, Resource.Id.acct_more_notifications, Resource.Id.acct_more_review })
            {
                view.FindViewById(row).Visibility = viewModel.CreateAccountActionVisible ? ViewStates.Gone : ViewStates.Visible;
            }
        }

        public void IsBusy(bool isBusy)
        {
        }

        public void ShowAccountView() => MainActivity.Current?.OpenScreen(MainActivity.AccountEditScreen, null);

        public void ShowLoginView() => MainActivity.Current?.ShowLoginView();

        public void ShowPersonalProfile() => MainActivity.Current?.OpenScreen(MainActivity.PersonalProfileScreen, null);

        public void ShowPermissionAppSettings()
        {
        }
    }
}
