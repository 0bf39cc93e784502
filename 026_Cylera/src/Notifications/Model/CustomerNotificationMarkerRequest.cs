/*
 * Carries activity ids as a concrete List<string>, unlike the IList in the mobile marker request.
 */
namespace Cylera.Notifications.Model;

using System.Collections.Generic;

public class CustomerNotificationMarkerRequest
{
    public List<string> ActivityIds { get; set; }
}
