/*
 * Contract for push notification setup: app settings and device info lookups, reading and updating
 * notification settings, updating user settings by customer ID, and registering or unregistering a
 * push token.
 */
using System.Threading.Tasks;

namespace CyleRa.Compete.Services.NotificationsService
{
    public interface IPushService
    {
        Task GetAppSettingsByAppID();
        Task GetDeviceInfo();
        Task GetNotificationSettings();
        Task UpdateUserSettings(string customerID);
        Task RegisterToken(string pushToken);
        Task UnregisterToken(string pushToken);
        Task UpdateNotificationSettings();
    }
}
