/*
 * Declares the notification service the app calls, which takes request contract objects instead of
 * loose arguments and returns plain models rather than HttpQueryResponse wrappers. It offers
 * fetch, count, mark and delete operations, plus an event that carries fresh unseen counts.
 */
namespace Cylera.Mobile.Notification.Model.Service;

using System;
using System.Collections.Generic;
using Cylera.Notifications.Model;
using System.Threading.Tasks;
using Contract;

public interface INotificationService
{
    event EventHandler<SeenNotificationsEventArgs> UnSeenNotificationsCountRefreshed;

    Task<IList<CustomerNotificationResponse>> GetNotificaitonsAsync(NotificationRequest request);

    Task<CustomerNotificationCountResponse> GetNotificationCountAsync();

    Task MarkSeenNotificationSetByIdsAsync(NotificationMarkerRequest request);

    Task MarkReadNotificationSetByIdsAsync(NotificationMarkerRequest request);

    Task MarkAllSeenNotificationsAsync();

    Task MarkAllReadNotificationsAsync();

    Task DeleteNotificationByIdAsync(NotificationDeleteRequest request);

    /// <summary>
    /// Returns void, so callers cannot await it; the optional callback, null by default, is the
    /// only channel for an Exception.
    /// </summary>
    void RefreshUnSeenNotificationCount(Action<Exception> error = null);
}
