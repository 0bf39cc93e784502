/*
 * Group-scoring invite payload holding the sender's display name and image URL.
 */
namespace Cylera.Notifications.Model;

public class CustomerNotificationGroupScoringInvite : CustomerNotificationBase
{
    public string SentByName { get; set; }

    public string SentByImageUrl { get; set; }
}
