/*
 * Shows the notification feed in two sections, recent and earlier, and passes user actions back to
 * the view model. OnCreateView inflates the layout, creates the view model, wires Load More, then
 * starts the first load without awaiting it. The view model answers through ShowLoading,
 * ShowNotifications and OpenNotification, and each ShowNotifications rebuilds both sections
 * completely. Row taps and Delete call the view model's async methods, which are not awaited
 * either.
 */
using System;
using System.Collections.Generic;
using Android.OS;
using Android.Views;
using Android.Widget;
using Cylera.Mobile.Notification.Model.Service;
using Cylera.Mobile.Notification.ViewModel.Notification;
using Cylera.Notifications.Model;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.Notifications.Util;
using CyleRa.Compete.Notifications.ViewModels;
using Fragment = AndroidX.Fragment.App.Fragment;

namespace CyleRa.Compete.Droid.Screens.Account
{
    /// <summary>
    /// The notification feed (006's CompeteNotificationViewModel over 027's feed), from the Account
    /// tab: opening marks the feed seen, a notice's text marks it read and opens where it leads,
    /// Delete removes it, Load More adds older ones.
    /// </summary>
    public class NotificationFeedScreen : Fragment, INotificationViewManager
    {
        public const string Name = "notification_feed";

        private CompeteNotificationViewModel viewModel;
        private View view;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = inflater.Inflate(Resource.Layout.screen_notification_feed, container, false);
            viewModel = new CompeteNotificationViewModel(this, Locator.Get<INotificationService>(), Locator.Get<INotificationGeneralProvider>());
            // Not awaited: the click returns at once, and any new rows arrive later through
            // ShowNotifications.
            view.FindViewById(Resource.Id.acct_notice_more).Click += (s, e) => viewModel.LoadMoreAsync();
            viewModel.LoadAsync();
            return view;
        }

        public void ShowLoading(bool isLoading) => Ui(() => view.FindViewById(Resource.Id.acct_notice_busy).Visibility = isLoading ? ViewStates.Visible : ViewStates.Gone);

        public void ShowNotifications(IList<CustomerNotificationResponse> recent, IList<CustomerNotificationResponse> earlier, bool canLoadMore) => Ui(() =>
        {
            Fill(Resource.Id.acct_notice_recent, Resource.Id.acct_notice_recent_title, recent);
            Fill(Resource.Id.acct_notice_earlier, Resource.Id.acct_notice_earlier_title, earlier);
            // The empty note shows only when both sections are empty. Both lists are read for
            // Count, so neither may be null.
            view.FindViewById(Resource.Id.acct_notice_empty).Visibility = recent.Count + earlier.Count == 0 ? ViewStates.Visible : ViewStates.Gone;
            view.FindViewById(Resource.Id.acct_notice_more).Visibility = canLoadMore ? ViewStates.Visible : ViewStates.Gone;
        });

        /// <summary>
        /// Handed straight to the shared notification utility. Unlike the other callbacks, it is
        /// not queued on the UI thread here.
        /// </summary>
        public void OpenNotification(CustomerNotificationResponse notification) => CustomerNotificationUtil.HandleNotification(notification);

        private void Fill(int listId, int titleId, IList<CustomerNotificationResponse> notices)
        {
            var list = view.FindViewById<LinearLayout>(listId);
            list.RemoveAllViews();
            // Each pair of handlers captures its own notice, so a tap or Delete acts on that
            // notice even after later updates.
            foreach (var notice in notices)
            {
                var row = LayoutInflater.From(view.Context).Inflate(Resource.Layout.acct_row_notification, list, false);
                row.FindViewById<TextView>(Resource.Id.acct_notice_text).Text = notice.DefaultDescription;
                row.FindViewById(Resource.Id.acct_notice_text).Click += (s, e) => viewModel.SelectNotificationAsync(notice);
                row.FindViewById(Resource.Id.acct_notice_delete).Click += (s, e) => viewModel.DeleteNotificationAsync(notice);
                list.AddView(row);
            }

            // A section's title hides when the section has no rows.
            view.FindViewById(titleId).Visibility = notices.Count > 0 ? ViewStates.Visible : ViewStates.Gone;
        }

        private void Ui(Action action) => Activity?.RunOnUiThread(action);
    }
}
