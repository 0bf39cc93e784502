/*
 * Wraps the notification API provider so each call either returns its payload or throws the
 * response's error, through Check and Unwrap. Marking notifications seen, marking all seen and
 * deleting one each start a recount of unseen notifications afterwards, which is reported through
 * UnSeenNotificationsCountRefreshed; marking as read starts no recount. The recount is not
 * awaited, so these methods return before the new count arrives.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Cylera.Mobile.Notification.Model.Contract;
using Cylera.Mobile.Notification.Model.Service;
using Cylera.Mobile.Services.Common.Models;
using Cylera.Notifications.Model;

namespace Cylera.Mobile.Notification.ViewModel.Service
{
    /// <summary>
    /// The notification feed over the notification API: failed calls throw the server's error, and
    /// every change to what has been seen refreshes the unseen count.
    /// </summary>
    public class NotificationService : INotificationService
    {
        protected readonly INotificationApiProvider apiProvider;

        public event EventHandler<SeenNotificationsEventArgs> UnSeenNotificationsCountRefreshed;

        public NotificationService(INotificationApiProvider apiProvider)
        {
            this.apiProvider = apiProvider ?? throw new ArgumentNullException(nameof(apiProvider));
        }

        /// <summary>
        /// A null request asks for offset 0, limit 0 and no starting id; a null result becomes an
        /// empty list, so callers never get null.
        /// </summary>
        public virtual async Task<IList<CustomerNotificationResponse>> GetNotificaitonsAsync(NotificationRequest request)
            => Unwrap(await apiProvider.GetNotificaitonsAsync(request?.Offset ?? 0, request?.Limit ?? 0, request?.FromId)) ?? new List<CustomerNotificationResponse>();

        public virtual async Task<CustomerNotificationCountResponse> GetNotificationCountAsync()
            => Unwrap(await apiProvider.GetNotificationCountAsync());

        public virtual async Task MarkSeenNotificationSetByIdsAsync(NotificationMarkerRequest request)
        {
            // A null request sends an empty id list. The recount starts only if the call
            // succeeded, because Check throws first.
            Check(await apiProvider.MarkSeenNotificationSetByIdsAsync(request?.NotificationActivityIds ?? new List<string>()));
            RefreshUnSeenNotificationCount();
        }

        /// <summary>
        /// Read marks start no recount; only seen marks and deletes do.
        /// </summary>
        public virtual async Task MarkReadNotificationSetByIdsAsync(NotificationMarkerRequest request)
            => Check(await apiProvider.MarkReadNotificationSetByIdsAsync(request?.NotificationActivityIds ?? new List<string>()));

        public virtual async Task MarkAllSeenNotificationsAsync()
        {
            Check(await apiProvider.MarkAllSeenNotificationsAsync());
            RefreshUnSeenNotificationCount();
        }

        public virtual async Task MarkAllReadNotificationsAsync()
            => Check(await apiProvider.MarkAllReadNotificationsAsync());

        public virtual async Task DeleteNotificationByIdAsync(NotificationDeleteRequest request)
        {
            Check(await apiProvider.DeleteNotificationByIdAsync(request?.NotificationActivityId));
            RefreshUnSeenNotificationCount();
        }

        /// <summary>
        /// Fetches the counts off the caller's thread and raises UnSeenNotificationsCountRefreshed;
        /// a failure goes to error instead.
        /// </summary>
        public virtual void RefreshUnSeenNotificationCount(Action<Exception> error = null)
        {
            // Not awaited: the caller returns at once and the event is raised later on a
            // thread-pool thread, so handlers that touch UI must switch threads themselves. With
            // no error callback, a failure is silently dropped.
            Task.Run(async () =>
            {
                try
                {
                    var count = await GetNotificationCountAsync();
                    UnSeenNotificationsCountRefreshed?.Invoke(this, new SeenNotificationsEventArgs(count));
                }
                catch (Exception e)
                {
                    error?.Invoke(e);
                }
            });
        }

        /// <summary>
        /// Throws the response's own error object, so callers see the server's exception type.
        /// </summary>
        protected static void Check(HttpQueryResponse response)
        {
            if (!response.Success) throw response.Error;
        }

        protected static T Unwrap<T>(HttpQueryResponse<T> response)
        {
            Check(response);
            return response.Result;
        }
    }
}
