/*
 * Declares the notification HTTP contract as a Refit interface: each method maps to one route
 * under an app-name path segment, and Refit supplies the implementation that
 * NotificationApiProvider calls. Every route takes appName first, so one client can serve any app.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using CyleRa.Mobile.Services.MessageHandler.Refit;
using Refit;
using System.Collections.Generic;
#pragma warning disable
namespace Cylera.Mobile.Notification.Service.Refit
{
    /// <summary>
    /// Placed on the interface, so every request below sends this Accept header without repeating
    /// it on each method.
    /// </summary>
    [global::Refit.Headers("Accept: application/json")]
    public interface INotificationApiProviderRefit
    {
        /// <summary>
        /// appName fills the {appName} segment. fromId, offset and limit are not in the path, so
        /// Refit sends them as query parameters under their AliasAs names. For example, appName
        /// "demo", fromId "abc", offset 20 and limit 10 call /demo/feed with the query values
        /// fromId=abc, offset=20 and limit=10.
        /// </summary>
        [global::Refit.Get("/{appName}/feed")]
        [global::CyleRa.Mobile.Services.MessageHandler.Refit.CustomerTokenHeaderAttribute]
        global::System.Threading.Tasks.Task<global::System.Collections.Generic.IList<global::Cylera.Notifications.Model.CustomerNotificationResponse>> GetNotificaitonsAsync(global::System.String appName, [global::Refit.AliasAs("fromId")] global::System.String fromId, [global::Refit.AliasAs("offset")] global::System.Int32 offset, [global::Refit.AliasAs("limit")] global::System.Int32 limit);
        
        /// <summary>
        /// Returns the deserialized response body. A non-success status surfaces as Refit's
        /// ApiException, not as a value.
        /// </summary>
        [global::Refit.Get("/{appName}/unseen-unread-count")]
        [global::CyleRa.Mobile.Services.MessageHandler.Refit.CustomerTokenHeaderAttribute]
        global::System.Threading.Tasks.Task<global::Cylera.Notifications.Model.CustomerNotificationCountResponse> GetNotificationCountAsync(global::System.String appName);
        
        /// <summary>
        /// Sends no body; the route alone names the action, and the Task completes with no payload.
        /// </summary>
        [global::Refit.Post("/{appName}/mark-all-read")]
        [global::CyleRa.Mobile.Services.MessageHandler.Refit.CustomerTokenHeaderAttribute]
        global::System.Threading.Tasks.Task MarkAllReadNotificationsAsync(global::System.String appName);
        
        [global::Refit.Post("/{appName}/mark-all-seen")]
        [global::CyleRa.Mobile.Services.MessageHandler.Refit.CustomerTokenHeaderAttribute]
        global::System.Threading.Tasks.Task MarkAllSeenNotificationsAsync(global::System.String appName);
        
        /// <summary>
        /// The marker request is serialized as the POST body; mark-read below takes the same shape.
        /// </summary>
        [global::Refit.Post("/{appName}/mark-seen")]
        [global::CyleRa.Mobile.Services.MessageHandler.Refit.CustomerTokenHeaderAttribute]
        global::System.Threading.Tasks.Task MarkSeenNotificationSetByIdsAsync(global::System.String appName, [global::Refit.Body] global::Cylera.Notifications.Model.CustomerNotificationMarkerRequest customerNotificationMarkerRequest);
        
        [global::Refit.Post("/{appName}/mark-read")]
        [global::CyleRa.Mobile.Services.MessageHandler.Refit.CustomerTokenHeaderAttribute]
        global::System.Threading.Tasks.Task MarkReadNotificationSetByIdsAsync(global::System.String appName, [global::Refit.Body] global::Cylera.Notifications.Model.CustomerNotificationMarkerRequest customerNotificationMarkerRequest);

        /// <summary>
        /// Both arguments fill path segments, so notificationId must already be a string when it
        /// gets here.
        /// </summary>
        [global::Refit.Delete("/{appName}/delete-notification/{notificationId}")]
        [global::CyleRa.Mobile.Services.MessageHandler.Refit.CustomerTokenHeaderAttribute]
        global::System.Threading.Tasks.Task DeleteNotificationByIdAsync(global::System.String appName, global::System.String notificationId);
    }

}
#pragma warning restore
