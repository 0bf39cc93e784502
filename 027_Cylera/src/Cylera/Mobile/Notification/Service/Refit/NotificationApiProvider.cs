/*
 * Adapts the Refit client to INotificationApiProvider. Each method reads the current app name,
 * turns typed arguments (Guid, lists) into the strings and request bodies the HTTP contract takes,
 * and routes the call through NotificationResponseUtil. As a result, failures come back as
 * HttpQueryResponse values instead of exceptions. The methods are virtual, so a subclass can
 * replace one call and reuse the rest.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Cylera.Mobile.Notification.Model.Service;
using Cylera.Mobile.Notification.Service.RefitRefitInternalGenerated;
using Cylera.Mobile.Services.Common.Models;
using Cylera.Notifications.Model;

namespace Cylera.Mobile.Notification.Service.Refit
{
    public class NotificationApiProvider : INotificationApiProvider
    {
        protected readonly INotificationApiProviderRefit notificationApi;
        /// <summary>
        /// Only AppName is read from it, on every call and not cached, so the next request picks up
        /// a changed value.
        /// </summary>
        protected readonly INotificationGeneralProvider generalProvider;

        protected const string ApiArraySeparator = ",";

        public NotificationApiProvider(INotificationApiProviderRefit notificationApi, INotificationGeneralProvider generalProvider)
        {
            // A missing dependency fails at construction, not on the first request.
            this.notificationApi = notificationApi ?? throw new ArgumentNullException(nameof(notificationApi));
            this.generalProvider = generalProvider ?? throw new ArgumentNullException(nameof(generalProvider));
        }

        public virtual async Task<HttpQueryResponse> DeleteNotificationByIdAsync(Guid? notificationId)
        {
            // Checked before the wrapper runs, so a null id is not turned into an
            // HttpQueryResponse; because the method is async, the ArgumentNullException faults the
            // returned Task. A Guid formats as 36 lowercase characters, e.g.
            // 3f2504e0-4f89-11d3-9a0c-0305e82c3301.
            var id = notificationId?.ToString() ?? throw new ArgumentNullException(nameof(notificationId));
            // AppName is read inside the lambda, so an exception from it is caught and wrapped
            // like a request failure.
            return await NotificationResponseUtil.WrapItUpAsync(() => notificationApi.DeleteNotificationByIdAsync(appName: generalProvider.AppName, notificationId: id));
        }

        public virtual async Task<HttpQueryResponse<IList<CustomerNotificationResponse>>> GetNotificaitonsAsync(int offset, int limit, Guid? fromId)
        {
            // offset and limit are forwarded without any range check.
            return await NotificationResponseUtil.WrapItUpAsync(() => notificationApi.GetNotificaitonsAsync(appName: generalProvider.AppName, fromId: fromId?.ToString(), offset: offset, limit: limit));
        }
        public virtual async Task<HttpQueryResponse<CustomerNotificationCountResponse>> GetNotificationCountAsync()
        {
            return await NotificationResponseUtil.WrapItUpAsync(() => notificationApi.GetNotificationCountAsync(appName: generalProvider.AppName));
        }
        public virtual async Task<HttpQueryResponse> MarkAllReadNotificationsAsync()
        {
            return await NotificationResponseUtil.WrapItUpAsync(() => notificationApi.MarkAllReadNotificationsAsync(appName: generalProvider.AppName));
        }

        public virtual async Task<HttpQueryResponse> MarkAllSeenNotificationsAsync()
        {
            return await NotificationResponseUtil.WrapItUpAsync(() => notificationApi.MarkAllSeenNotificationsAsync(appName: generalProvider.AppName));
        }

        public virtual async Task<HttpQueryResponse> MarkReadNotificationSetByIdsAsync(IList<string> notificationActivityIds)
        {
            // ToList copies the caller's list into the body. A null list leaves ActivityIds null,
            // and an empty list sends an empty one.
            return await NotificationResponseUtil.WrapItUpAsync(() => notificationApi.MarkReadNotificationSetByIdsAsync(appName: generalProvider.AppName, customerNotificationMarkerRequest: new CustomerNotificationMarkerRequest { ActivityIds = notificationActivityIds?.ToList() }));
        }
        public virtual async Task<HttpQueryResponse> MarkSeenNotificationSetByIdsAsync(IList<string> notificationActivityIds)
        {
            return await NotificationResponseUtil.WrapItUpAsync(() => notificationApi.MarkSeenNotificationSetByIdsAsync(appName: generalProvider.AppName, customerNotificationMarkerRequest: new CustomerNotificationMarkerRequest { ActivityIds = notificationActivityIds?.ToList() }));
        }
    }
}
