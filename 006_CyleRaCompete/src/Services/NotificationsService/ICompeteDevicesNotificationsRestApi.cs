/*
 * Refit DELETE to /api/DeviceRegistration with DeviceID and AppID as query values and no
 * CustomerTokenHeader.
 */
using Refit;
using System.Threading.Tasks;


namespace CyleRa.Compete.Services.NotificationsService
{
    public interface ICompeteDevicesNotificationsRestApi
    {
        [Delete("/api/DeviceRegistration")]
        Task<bool> UnregisterDeviceAsync(string DeviceID, string AppID);
    }
}
