/*
 * Declares the lower-level notification calls: a paged fetch, a count, delete by id, and marking
 * either all notifications or a chosen set as read or seen. Each call wraps its result in an
 * HttpQueryResponse, which is generic only when a payload comes back. The marking calls take
 * activity ids as strings, while delete takes a nullable Guid.
 */
namespace Cylera.Mobile.Notification.Model.Service;

using System;
using System.Collections.Generic;
using Cylera.Mobile.Services.Common.Models;
using Cylera.Notifications.Model;
using System.Threading.Tasks;

public interface INotificationApiProvider
{
    public Task<HttpQueryResponse<IList<CustomerNotificationResponse>>> GetNotificaitonsAsync(int offset, int limit, Guid? fromId);

    public Task<HttpQueryResponse> DeleteNotificationByIdAsync(Guid? notificationActivityId);

    public Task<HttpQueryResponse<CustomerNotificationCountResponse>> GetNotificationCountAsync();

    public Task<HttpQueryResponse> MarkAllReadNotificationsAsync();

    public Task<HttpQueryResponse> MarkAllSeenNotificationsAsync();

    public Task<HttpQueryResponse> MarkReadNotificationSetByIdsAsync(IList<string> notificationActivityIds);

    public Task<HttpQueryResponse> MarkSeenNotificationSetByIdsAsync(IList<string> notificationActivityIds);
}
