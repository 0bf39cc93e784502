/*
 * Competition-update payload that inherits Competition and declares nothing more.
 */
namespace Cylera.Notifications.Model;

public class CustomerNotificationCompetitionExpired : CustomerNotificationCompetitionUpdate
{
}
