/*
 * A list screen for notifications whose view model reports back through the
 * INotificationItemsViewManager members implemented here. One RecyclerView switches between three
 * adapters: a login prompt when the user isn't authenticated, a single error row, and the real
 * notification list. Loading runs on every start and on pull-to-refresh. Swiping a friend-request
 * or play-invite row removes it from the shown list and asks the view model to reject it.
 * Subclasses supply the service provider and all navigation actions.
 */
using System;
using AndroidX.SwipeRefreshLayout.Widget;
using CyleRa.Mobile.Social.Droid;
using CyleRa.Social.ViewModels.Notifications;
using AndroidX.AppCompat.Widget;
using AndroidX.RecyclerView.Widget;
using Android.Widget;
using CyleRa.Social.Droid.Notifications.Adapters;
using CyleRa.Social.ViewModels.Utils;
using Cylera.Social.Model;
using CyleRa.Social.Droid.Common;
using Android.OS;
using Android.Views;

namespace CyleRa.Social.Droid.Notifications
{
    public abstract class BaseNotificationFragment : BaseSocialModuleFragment,INotificationItemsViewManager, ISwipeControllerActions
    {
        protected NotificationsViewModel viewModel;
        
        protected RecyclerView                          recyclerView;
        protected LinearLayoutManager                   layoutManager;
        protected SwipeRefreshLayout                    swipeRefreshLayout;
        protected AuthenticationRequiredAdapter         authenticationRequiredAdapter;
        protected NotificationAdapter                   notificationAdapter;
        protected NotificationErrorAdapter              notificationErrorAdapter;
        protected SwipeController                       swipeController;
        protected ItemTouchHelper                       itemTouchHelper;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Created before any view exists, so the abstract ServiceProvider must already be
            // usable in OnCreate.
            SetupViewmodel();
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.fragment_notification_view, container, false);

            SetupToolbar(view);
            SetupRecyclerview(view);

            return view;
        }

        public override void OnStart()
        {
            base.OnStart();
            // Reloads each time the fragment becomes visible, not only on first creation.
            viewModel.LoadNotifications(false, false);
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            // Paired with creation in OnCreate, so the view model lives as long as the fragment
            // instance, not just its view.
            viewModel.Dispose();
        }

        protected virtual void SetupViewmodel()
        {
            viewModel = new NotificationsViewModel(this, ServiceProvider);
            viewModel.Initialize();
        }

        protected virtual void SetupToolbar(View view)
        {
            AndroidX.AppCompat.Widget.Toolbar toolbar = view.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);
            TextView title = toolbar.FindViewById<TextView>(Resource.Id.toolbarTitle);
            title.Text = CommonText.NotificationsTitle;
        }

        protected virtual void SetupRecyclerview(View view)
        {
            recyclerView = view.FindViewById<RecyclerView>(Resource.Id.recyclerView);
            layoutManager = new LinearLayoutManager(Activity.ApplicationContext);
            recyclerView.SetLayoutManager(layoutManager);

            swipeRefreshLayout = view.FindViewById<SwipeRefreshLayout>(Resource.Id.swipeRefreshLayout);
            CyleRa.Mobile.AppStyle.Droid.SwipeRefreshUtil.SetSwipeRefreshColors(swipeRefreshLayout);
            // Pull-to-refresh calls the same load as OnStart. The spinner is stopped through
            // IsBusy.
            swipeRefreshLayout.Refresh += (sender, e) => viewModel.LoadNotifications(false, false);

            authenticationRequiredAdapter = new AuthenticationRequiredAdapter();
            // Must come before the adapter is attached, because its holder captures the action
            // when it is created.
            authenticationRequiredAdapter.SetAction(ShowLogin);
            
            notificationAdapter = new NotificationAdapter();
            notificationErrorAdapter = new NotificationErrorAdapter();
            
            swipeController = new SwipeController();
            // Swipes on eligible rows come back to OnRecyclerViewSwipedAction on this fragment.
            swipeController.Initialize(this);

            itemTouchHelper = new ItemTouchHelper(swipeController);
            itemTouchHelper.AttachToRecyclerView(recyclerView);
        }

        protected virtual void SetErrorMessage(string message)
        {
            // Refresh stays enabled on errors so that the user can pull to retry.
            swipeRefreshLayout.Enabled = true;

            notificationErrorAdapter.SetErrorMessage(message);
            recyclerView.SetAdapter(notificationErrorAdapter);
            RefreshViewAdapterSafely(recyclerView);
        }

        #region INotificationItemsViewManager

        public abstract INotificationsServiceProvider ServiceProvider { get; }

        public virtual void OnApiErrorMessage(string message) => SetErrorMessage(message);

        public virtual void OnErrorMessage(string message) => SetErrorMessage(message);

        public virtual void OnUserNotAuthenticatedError(Action showLoginAction, string notificationsLoginTitle, string notificationsLoginSubTitle, string notificationsLoginBtn)
        {
            // Pull-to-refresh is turned off in the login state. The texts passed in are not used,
            // because the adapter's holder takes its texts from CommonText itself.
            swipeRefreshLayout.Enabled = false;

            recyclerView.SetAdapter(authenticationRequiredAdapter);
            RefreshViewAdapterSafely(recyclerView);
        }

        public virtual void ShowAcceptedInvitePopUp(ReservationInviteDetail inviteDetail)
        {
            // IsGroupReservation is passed as the dialog's split-payment flag, and the fragment
            // passes itself as view manager so that the dialog's button reaches
            // ShowReservationDetails.
            var inviterName = FormattedTextHelper.FormatFullName(inviteDetail.InviterProfile, false);
            var facilityName = inviteDetail.ReservationDetail.FacilityDetail.Name;
            AcceptedInvitePopUpDialogFragment.Show(Activity?.SupportFragmentManager, inviteDetail.ReservationId, inviterName, facilityName, (DateTimeOffset)inviteDetail.ReservationDetail.Time,inviteDetail.ReservationDetail.IsGroupReservation, this);
        }

        public virtual void OnNotificationResult(System.Collections.Generic.List<NotificationItem> list, bool loadingMore)
        {
            swipeRefreshLayout.Enabled = true;

            notificationAdapter.SetItems(list, loadingMore);
            // If the list adapter is already attached, it is swapped for itself without recycling
            // the current views. Otherwise it replaces the login or error adapter.
            if (recyclerView.GetAdapter() is NotificationAdapter)
            {
                recyclerView.SwapAdapter(notificationAdapter, false);
            }
            else
            {
                recyclerView.SetAdapter(notificationAdapter);
                RefreshViewAdapterSafely(recyclerView);
            }
        }

        public abstract void OnFindFriendsClicked();

        public void OnFriendRequestAccepted(string message, bool error) { }

        public abstract void OnAcceptInviteToPay(int facilityId, int primaryReservationId);

        public abstract void ShowCourseDetails(int facilityId, string facilityName);

        public abstract void ShowProfile(long profileId);

        public abstract void ShowLogin();

        /// <summary>
        /// The view model's busy state drives the pull-to-refresh spinner.
        /// </summary>
        public virtual void IsBusy(object sender, bool isBusy)=>
            swipeRefreshLayout.Refreshing = isBusy;
        

        public abstract void ShowReservationDetails(long reservationId, bool isSplitPayment);

        #endregion INotificationItemsViewManager

        #region ISwipeControllerActions

        public void OnRecyclerViewSwipedAction(RecyclerView.ViewHolder viewHolder)
        {
            // Stays -1 for any other holder type, so nothing is removed or notified.
            var position = -1;
            // SwipeController only lets friend-request and play-invite rows swipe, and only
            // NotificationAdapter creates those holders.
            var adapter = recyclerView.GetAdapter() as NotificationAdapter;

            if (viewHolder is FriendRequestNotificationViewHolder friendRequestNotification)
            {
                // The index is taken before removal so that the right row can be notified. The
                // removal acts on the adapter's live list.
                position = adapter.GetItems().IndexOf(friendRequestNotification.GetItem());
                adapter.GetItems().Remove(friendRequestNotification.GetItem());

                var friendRequestId = friendRequestNotification.GetItem().FriendRequest.FriendRequestId;
                viewModel.RejectFriendRequest(friendRequestId);
            }
            else if (viewHolder is InvitePlayNotificationViewHolder invitePlayNotification)
            {
                position = adapter.GetItems().IndexOf(invitePlayNotification.GetItem());
                adapter.GetItems().Remove(invitePlayNotification.GetItem());

                viewModel.RejectInvitationRequest(invitePlayNotification.GetItem());
            }

            if (position != -1)
            {
                // Removes the row with animation, then rebinds the rows after it, since their
                // positions have shifted.
                adapter.NotifyItemRemoved(position);
                adapter.NotifyItemRangeChanged(position, adapter.ItemCount);
            }
        }

        #endregion ISwipeControllerActions
    }
}
