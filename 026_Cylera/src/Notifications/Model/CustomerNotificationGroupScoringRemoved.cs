/*
 * Payload for removal from group scoring, giving the captain's name, the captain's image and the
 * course name.
 */
namespace Cylera.Notifications.Model;

public class CustomerNotificationGroupScoringRemoved : CustomerNotificationBase
{
    public string CaptainName { get; set; }

    public string CaptainImageUrl { get; set; }

    public string GolfCourseName { get; set; }
}
