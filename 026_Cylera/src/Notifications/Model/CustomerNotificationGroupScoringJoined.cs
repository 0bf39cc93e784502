/*
 * Payload for a group-scoring join, with the shared scorecard id, the joiner's name and image, and
 * the course name.
 */
namespace Cylera.Notifications.Model;

public class CustomerNotificationGroupScoringJoined : CustomerNotificationBase
{
    public int SharedScorecardId { get; set; }

    public string CustomerJoinedName { get; set; }

    public string CustomerJoinedImageUrl { get; set; }

    public string GolfCourseName { get; set; }
}
