/*
 * Drives a notifications screen that merges pending friend requests and pending play invites into
 * one list of NotificationItem objects for a view manager. LoadNotifications starts a background
 * task that fetches both sources at once. It rebuilds the cached lists, appending on "load more"
 * and replacing them otherwise, then hands the combined items to the view on the main thread. Row
 * buttons call service methods, and the results come back through service events that show a
 * message or trigger a fresh reload. Initialize must run before any load, because it creates the
 * lists, sets paging and subscribes the handlers that Dispose later removes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;

using Cylera.Social.Model;
using Cylera.Social.Services;

using CyleRa.Social.ViewModels.Utils;

namespace CyleRa.Social.ViewModels.Notifications
{
	public class NotificationsViewModel : IDisposable
	{
		protected readonly INotificationItemsViewManager viewManager;
		protected readonly INotificationsServiceProvider serviceProvider;

		/// <summary>
		/// Page numbers start at 1. A normal load resets them to 1, and a load-more increments
		/// them.
		/// </summary>
		protected int friendRequestNotificationPage;
		protected int friendRequestResultPerPage;

		protected int invitePlayNotificationPage;
		protected int invitePlayResultPerPage;

		/// <summary>
		/// These lists accumulate across load-more pages, so the rebuilt item list always holds
		/// every page fetched since the last reset.
		/// </summary>
		protected List<ReservationInviteDetail> reservationInvites;
		protected List<FriendRequest> friendRequests;

		public NotificationsViewModel(
			INotificationItemsViewManager viewManager,
			INotificationsServiceProvider serviceProvider)
		{
			this.viewManager = viewManager;
			this.serviceProvider = serviceProvider;
		}

		/// <summary>
		/// Friend requests are fetched 100 per page and invites 10 per page.
		/// </summary>
		public virtual void Initialize()
		{
			reservationInvites = new List<ReservationInviteDetail>();
			friendRequests = new List<FriendRequest>();
			invitePlayNotificationPage = 1;
			invitePlayResultPerPage = 10;
			friendRequestNotificationPage = 1;
			friendRequestResultPerPage = 100;
			// Drops cached service results so the first load after Initialize asks the services
			// again.
			InvalidateCache();

			InitializeServices();
		}

		protected virtual void InitializeServices()
		{
			serviceProvider.FriendRequestService.FriendRequestResponse += OnFriendRequestResponse;
			serviceProvider.FriendRequestService.Error += OnRequestResponseError;
			serviceProvider.AuthenticationService.LogOutSuccess += OnLogOutSuccess;
			serviceProvider.InvitePlayService.InviteResponseSuccess += OnInviteResponseSuccess;
			serviceProvider.InvitePlayService.Error += OnRequestResponseErrorList;
		}

		public virtual void LoadNotifications(bool loadMoreFriendRequest = false, bool loadMoreInvites = false)
		{
			// Fire-and-forget: LoadNotificationsAsync catches its own exceptions and marshals
			// every view callback to the main thread.
			Task.Run(() => LoadNotificationsAsync(loadMoreFriendRequest, loadMoreInvites));
		}

		protected async Task LoadNotificationsAsync(bool loadMoreFriendRequest, bool loadMoreInvites)
		{
			// IsBusy(false) sits after the try/catch, so the busy indicator clears on success and
			// on both handled error paths.
			IsBusy(true);
			try
			{
				// First we perform our request in Background using Task.WhenAll
				var loadInvites = LoadInvitePlayNotificationsAsync(loadMoreInvites);
				var loadFr = LoadFriendRequestNotificationsAsync(loadMoreFriendRequest);
				// WhenAll returns results in argument order, so invite items come before friend
				// request items in the combined list.
				var tasksResult = await Task.WhenAll(loadInvites, loadFr);

				// Join our data items
				var items = tasksResult.SelectMany(t => t).ToList();
				// Callback using MainThread
				OnNotificationResult(items, loadMoreFriendRequest || loadMoreInvites);
			}

			catch (AuthenticationRequiredException)
			{
				// Raised by either fetch, this replaces the list with a login prompt.
				OnUserNotAuthenticatedError();
			}
			catch (Exception ex)
			{
				OnUnknownError(ex);
			}

			IsBusy(false);
		}

		protected virtual void OnNotificationResult(List<NotificationItem> list, bool loadingMore)
		{
			InvokeActionOnMainThread(() => viewManager.OnNotificationResult(list, loadingMore));
		}

		protected virtual async Task<List<NotificationItem>> LoadFriendRequestNotificationsAsync(bool loadMore = false)
		{
			// For example, a load-more with the page at 2 requests page 3, while a normal load
			// goes back to page 1 and discards earlier pages below.
			friendRequestNotificationPage = loadMore ? friendRequestNotificationPage + 1 : 1;

			var resultsFriends = await serviceProvider
				.FriendRequestService
				.GetPendingFriendRequestAsync(friendRequestNotificationPage, friendRequestResultPerPage);



			var results = resultsFriends;


			// A null service result is treated as an empty page.
			var list = results?.Items ?? new List<FriendRequest>();
			var innerFriend = new List<FriendRequest>();
			if (loadMore)
			{
				innerFriend.AddRange(friendRequests);
			}
			innerFriend.AddRange(list);
			friendRequests = innerFriend;
			// The sort is applied to all loaded pages together, so a load-more page can interleave
			// with earlier rows rather than simply follow them.
			friendRequests = friendRequests.OrderByDescending(x => x.CreatedDate).ToList();

			var friendRequestNotificationItems = new List<NotificationItem>();

			// With no requests at all, a single placeholder with a find-friends button takes the
			// place of the header.
			if (friendRequests.Count == 0)
            {
				friendRequestNotificationItems.Add(new FriendRequestEmptyItem(
					CommonText.FriendRequestEmptyTitle,
					CommonText.FriendRequestEmptySubtitle,
					CommonText.FriendRequestEmptyTextBtn,
					OnFindFriendsClicked));
			}   
			else
            {
				friendRequestNotificationItems.Add(new HeaderNotificationItem(CommonText.FriendRequestTitle));
				foreach (var friendRequest in friendRequests)
				{
					friendRequestNotificationItems.Add(
						new FriendRequestNotificationItem(
							friendRequest,
							ShowProfile,
							AcceptFriendRequest,
							RejectFriendRequest,
							serviceProvider.BitmapPhotoRepository));
				}

				// The load-more row is added only while pages remain. On page 1 of 3 it appears,
				// and on page 3 of 3 it does not.
				if (friendRequestNotificationPage < resultsFriends.TotalPages)
				{
					friendRequestNotificationItems.Add(
						new LoadMoreNotificationItem(
							CommonText.LoadMoreText,
							LoadMoreFriendRequest));
				}
			}
			return friendRequestNotificationItems;
		}

		protected virtual async Task<List<NotificationItem>> LoadInvitePlayNotificationsAsync(bool loadMore = false)
		{
			// Paging follows the same reset-or-increment rule as friend requests.
			invitePlayNotificationPage = loadMore ? invitePlayNotificationPage + 1 : 1;

			var results = await serviceProvider
				.InvitePlayService
				.GetReservationInvitesReceivedByProfileAsync(
					invitePlayNotificationPage,
					invitePlayResultPerPage,
					null,
					new List<ReservationInviteStatus> { ReservationInviteStatus.Pending },
					null,
					true,
					true);

			var list = results?.Items ?? new List<ReservationInviteDetail>();
			var innerDetails = new List<ReservationInviteDetail>();
			if (loadMore)
			{
				innerDetails.AddRange(reservationInvites);
			}
			innerDetails.AddRange(list);
			reservationInvites = innerDetails;

			var invitePlayNotificationItems = new List<NotificationItem>();

			// Invites get no header or empty placeholder, so an empty result adds nothing to the
			// combined list.
			foreach (var details in reservationInvites)
			{
				invitePlayNotificationItems.Add(
					new InvitePlayNotificationItem(
						details,
						AcceptInvitationRequest,
						RejectInvitationRequest,
						DismissInvitationRequest,
						ShowCourseDetails,
						ShowProfile,
						serviceProvider.BitmapPhotoRepository));
			}

			return invitePlayNotificationItems;
		}

		#region callbacks
		protected virtual void LoadMoreFriendRequest()
		{
			LoadNotifications(loadMoreFriendRequest: true, loadMoreInvites: false);
		}

		protected virtual void LoadMoreInvitesRequest()
		{
			LoadNotifications(loadMoreFriendRequest: false, loadMoreInvites: true);
		}

		protected virtual void OnFindFriendsClicked()
		{
			InvokeActionOnMainThread(() => viewManager.OnFindFriendsClicked());
		}

		protected virtual void IsBusy(bool isBusy) => InvokeActionOnMainThread(() => viewManager.IsBusy(this, isBusy));

		protected virtual void InvokeActionOnMainThread(Action action) => viewManager.InvokeActionOnMainThread(action);

		protected virtual void OnApiError(Exception ex, HttpStatusCode? httpStatus)
		{
			InvokeActionOnMainThread(() => viewManager.OnApiErrorMessage(CommonText.NotificationErrorUnknown));
		}

		protected virtual void OnUnknownError(Exception ex)
		{
			InvokeActionOnMainThread(() => viewManager.OnErrorMessage(CommonText.NotificationErrorUnknown));
		}

		protected virtual void ShowCourseDetails(int facilityId, string facilityName)
		{
			InvokeActionOnMainThread(() => viewManager.ShowCourseDetails(facilityId, facilityName));
		}

		protected virtual void ShowProfile(long profileId)
		{
			InvokeActionOnMainThread(() => viewManager.ShowProfile(profileId));
		}

		protected virtual void ShowLogin()
		{
			InvokeActionOnMainThread(() => viewManager.ShowLogin());
		}

		protected virtual void OnLogOutSuccess(object sender, Cylera.Mobile.Services.AuthenticationService.LogOutSuccessEventArgs e)
		{
			InvalidateCache();
		}

		protected virtual void OnUserNotAuthenticatedError()
		{
			InvokeActionOnMainThread(
				() => viewManager.OnUserNotAuthenticatedError(
					ShowLogin,
					CommonText.NotificationsLoginTitle,
					CommonText.NotificationsLoginSubTitle,
					CommonText.NotificationsLoginBtn));
		}
		#endregion

		#region friend requests

		protected virtual void OnFriendRequestResponse(object sender, FriendRequest e)
		{
			string message;
			var error = false;
			// A null request falls to the default branch and is reported as an error.
			switch (e?.Status)
			{
				case FriendRequestStatus.Accepted:
					message = CommonText.FriendAccepted;
					break;

				case FriendRequestStatus.Rejected:
				case FriendRequestStatus.Cancelled:
					message = CommonText.FriendRejected;
					break;

				default:
					error = true;
					message = CommonText.FriendError;
					break;
			}

			InvokeActionOnMainThread(() => viewManager.OnFriendRequestAccepted(message, error));
			// Any response reloads from page 1, so the handled request drops out of the list and
			// the reload's final IsBusy(false) clears the indicator.
			LoadNotifications(loadMoreFriendRequest: false, loadMoreInvites: false);
		}

		public virtual void AcceptFriendRequest(long friendRequestId)
		{
			IsBusy(true);
			// The outcome arrives later through FriendRequestResponse or Error, and both of those
			// paths end the busy state.
			serviceProvider.FriendRequestService.AcceptFriendRequest(friendRequestId);
		}

		public virtual void RejectFriendRequest(long friendRequestId)
		{
			IsBusy(true);
			serviceProvider.FriendRequestService.RejectFriendRequest(friendRequestId);
		}

		#endregion friend requests

		#region invite requests

		public virtual void AcceptInvitationRequest(InvitePlayNotificationItem invitation)
		{
			// Split-payment invites are not accepted here. The view is sent to its pay flow with
			// the facility and reservation, and no busy state is set.
			if (invitation.IsSplitPayment)
			{
				InvokeActionOnMainThread(() => viewManager.OnAcceptInviteToPay(invitation.FacilityId, invitation.ReservationId));
			}
			else
			{
				IsBusy(true);
				serviceProvider.InvitePlayService.AcceptReservationInvite(
					invitation.InviteId,
					invitation.IsSplitPayment
				);
			}
		}

		public virtual void RejectInvitationRequest(InvitePlayNotificationItem invitation)
		{
			IsBusy(true);
			serviceProvider.InvitePlayService.RejectReservationInvite(
				invitation.InviteId,
				invitation.IsSplitPayment
			);
		}

		public virtual void DismissInvitationRequest(InvitePlayNotificationItem invitation)
		{
			IsBusy(true);
			serviceProvider.InvitePlayService.SetReservationInviteDismissed(
				invitation.InviteId,
				true
			);
		}

		#endregion

		#region service callbacks
		protected virtual void OnRequestResponseError(object sender, ResponseErrorEventArgs e)
		{
			// Both branches show the same NotificationErrorUnknown text, but through different
			// view-manager methods.
			if (e.IsApiError)
			{
				OnApiError(e.Error, e.StatusCode);
			}
			else
			{
				OnUnknownError(e.Error);
			}

			IsBusy(false);
		}

		protected virtual void OnInviteResponseSuccess(object sender, InviteResponseEventArgs e)
		{
			// The reload runs on another task, so the IsBusy(false) below may be queued before the
			// reload's own IsBusy(true).
			LoadNotifications(loadMoreFriendRequest: false, loadMoreInvites: false);
			IsBusy(false);
			if (e?.InviteDetail?.Status == ReservationInviteStatus.Accepted)
			{
				InvokeActionOnMainThread(() => viewManager.ShowAcceptedInvitePopUp(e.InviteDetail));
			}
		}

		protected virtual void OnRequestResponseErrorList(object sender, ResponseErrorEventArgs[] e)
		{
			// The error array is not inspected, and a generic message is shown for any
			// invite-service failure.
			OnUnknownError(null);
			IsBusy(false);
		}
		#endregion

		/// <summary>
		/// Also runs on logout, so the next load does not reuse results cached by either service
		/// for the ended session.
		/// </summary>
		protected virtual void InvalidateCache()
		{
			serviceProvider.FriendRequestService.InvalidateCache();
			serviceProvider.InvitePlayService.InvalidateCache();
		}

		#region disposing
		/// <summary>
		/// Removes the same five handlers InitializeServices added, so the services stop calling
		/// into a disposed view model.
		/// </summary>
		public void Dispose()
		{
			serviceProvider.FriendRequestService.FriendRequestResponse -= OnFriendRequestResponse;
			serviceProvider.FriendRequestService.Error -= OnRequestResponseError;
			serviceProvider.AuthenticationService.LogOutSuccess -= OnLogOutSuccess;
			serviceProvider.InvitePlayService.InviteResponseSuccess -= OnInviteResponseSuccess;
			serviceProvider.InvitePlayService.Error -= OnRequestResponseErrorList;
		}
		#endregion
	}
}
