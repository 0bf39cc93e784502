/*
 * Member-less base type for the payload held in CustomerNotificationResponse.Data.
 */
namespace Cylera.Notifications.Model;

public class CustomerNotificationBase
{
}
