/*
 * Wraps the string activity ids passed to the service's mark-seen and mark-read calls.
 */
namespace Cylera.Mobile.Notification.Model.Contract;

using System.Collections.Generic;

public class NotificationMarkerRequest
{
    public IList<string> NotificationActivityIds { get; set; }
}
