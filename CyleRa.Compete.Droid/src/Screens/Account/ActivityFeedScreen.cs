/*
 * Shows the personal activity feed as a fragment that is also the view model's view manager. The
 * view model calls back through the interface methods here, and each callback is moved onto the UI
 * thread before it touches views. The layout is inflated and stored before the view model is
 * created and the first fetch starts, because every callback reads that stored view. Each update
 * rebuilds the whole list from the items it is given.
 */
using System;
using System.Collections.Generic;
using Android.OS;
using Android.Views;
using Android.Widget;
using Cylera.Mobile.Services.AuthenticationService;
using CyleRa.ActivityFeed.Client;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.Droid.Screens.Settings;
using CyleRa.Compete.Library;
using CyleRa.Mobile.Social.ViewModels.ActivityFeed;
using CyleRa.Mobile.Social.ViewModels.ActivityFeed.DataWrappers;
using CyleRa.Social.Media;
using CyleRa.Social.Services;
using Fragment = AndroidX.Fragment.App.Fragment;

namespace CyleRa.Compete.Droid.Screens.Account
{
    /// <summary>
    /// The signed-in golfer's activity feed (006's PersonalActivityFeedViewModel), from the Account
    /// tab: a row's text opens where the activity leads in the web view, Delete forgets it, Load
    /// More adds the next page. Signed out, it asks for the log-in.
    /// </summary>
    public class ActivityFeedScreen : Fragment, IPersonalActivityFeedViewManager
    {
        public const string Name = "activity_feed";

        private PersonalActivityFeedViewModel viewModel;
        private View view;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Passing false for attachToRoot leaves it to the fragment manager to add the view to
            // the container.
            view = inflater.Inflate(Resource.Layout.screen_activity_feed, container, false);
            // The screen passes itself as the view manager, so every result of the view model
            // comes back through the methods below.
            viewModel = new PersonalActivityFeedViewModel(this, Locator.Get<IAuthenticationService>(), Locator.Get<ISocialProfileService>(), Locator.Get<IActivityFeedService>(), Locator.Get<IBitmapPhotoRepository>());
            // Load More runs the same fetch with true, while the first load below uses the
            // parameter's default.
            view.FindViewById(Resource.Id.acct_feed_more).Click += (s, e) => viewModel.GetActivityFeed(true);
            viewModel.Initialize();
            viewModel.GetActivityFeed();
            return view;
        }

        public override void OnDestroyView()
        {
            // The null check covers a view that is destroyed before OnCreateView has created the
            // view model.
            viewModel?.Dispose();
            base.OnDestroyView();
        }

        public void InvokeActionOnMainThread(Action action) => Ui(action);

        public void IsBusy(object sender, bool isBusy) => Ui(() => view.FindViewById(Resource.Id.acct_feed_busy).Visibility = isBusy ? ViewStates.Visible : ViewStates.Gone);

        public void OnError(Exception e) => Ui(() => Show(Resource.Id.acct_feed_error, e.Message));

        public void OnNotAuthenticated() => Ui(() => MainActivity.Current?.ShowLoginView());

        /// <summary>
        /// The list is cleared and every item is inflated again, so an update with 12 items shows
        /// exactly 12 rows, whatever was on screen before.
        /// </summary>
        public void OnActivityFeedUpdated(IList<ActivityFeedItem> items, CollectionChange collectionChange) => Ui(() =>
        {
            var list = view.FindViewById<LinearLayout>(Resource.Id.acct_feed_list);
            list.RemoveAllViews();
            foreach (var item in items)
            {
                var row = LayoutInflater.From(view.Context).Inflate(Resource.Layout.acct_row_activity, list, false);
                row.FindViewById<TextView>(Resource.Id.acct_feed_title).Text = item.TitleText;
                row.FindViewById<TextView>(Resource.Id.acct_feed_body).Text = item.BodyText;
                row.FindViewById<TextView>(Resource.Id.acct_feed_date).Text = item.DateText;
                // Only the body text is clickable. An item with no OnClick does nothing when
                // tapped.
                row.FindViewById(Resource.Id.acct_feed_body).Click += (s, e) => item.OnClick?.Invoke();
                // The row is not removed here. The list changes only when the view model next
                // calls back.
                row.FindViewById(Resource.Id.acct_feed_delete).Click += (s, e) => viewModel.RemoveActivityFeedItem(item);
                list.AddView(row);
            }

            // A null text hides both lines, so a successful update clears any earlier empty or
            // error message.
            Show(Resource.Id.acct_feed_empty, null);
            Show(Resource.Id.acct_feed_error, null);
            view.FindViewById(Resource.Id.acct_feed_more).Visibility = viewModel.HasMoreItemsToLoad ? ViewStates.Visible : ViewStates.Gone;
        });

        public void OnActivityFeedEmpty() => Ui(() =>
        {
            view.FindViewById<LinearLayout>(Resource.Id.acct_feed_list).RemoveAllViews();
            view.FindViewById(Resource.Id.acct_feed_empty).Visibility = ViewStates.Visible;
            view.FindViewById(Resource.Id.acct_feed_more).Visibility = ViewStates.Gone;
        });

        /// <summary>
        /// The destination URL is passed as the web view screen's argument.
        /// </summary>
        public void OnOpenDestination(string destinationUrl) => Ui(() => MainActivity.Current?.OpenScreen(WebViewScreen.Name, destinationUrl));

        /// <summary>
        /// Shows the line with the text given; no text hides it (the empty line keeps its own text).
        /// </summary>
        private void Show(int id, string text)
        {
            var line = view.FindViewById<TextView>(id);
            // With null, the line's text is left untouched and it is only hidden. This keeps the
            // empty line's layout text for the next time it is shown.
            if (text != null)
            {
                line.Text = text;
            }

            line.Visibility = text != null ? ViewStates.Visible : ViewStates.Gone;
        }

        /// <summary>
        /// When the fragment is detached, Activity is null and the action is silently dropped, so
        /// callbacks that arrive late never touch a view that is gone.
        /// </summary>
        private void Ui(Action action) => Activity?.RunOnUiThread(action);
    }
}
