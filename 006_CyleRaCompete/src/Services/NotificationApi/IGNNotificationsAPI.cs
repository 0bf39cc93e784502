/*
 * Refit client for device registration. All three calls use the route /api/DeviceRegistration and
 * differ only by HTTP verb, and all carry CustomerTokenHeader. AppID and DeviceID have no
 * placeholder in the route, so they go into the query string under those names.
 */
using Cylera.Mobile.Services.IoC;
using CyleRa.Mobile.Services.MessageHandler.Refit;
using Newtonsoft.Json;
using Refit;
using System.Threading.Tasks;

namespace CyleRa.Compete.Services.NotificationApi
{
    public interface IGNNotificationsAPI
    {
        [Post("/api/DeviceRegistration")]
        [CustomerTokenHeader]
        Task<User> RegisterDevice(DeviceRegistrationRequest request, string AppID);
        [Delete("/api/DeviceRegistration")]
        [CustomerTokenHeader]
        Task<bool> UnregisterDevice(string DeviceID, string AppID);
        [Get("/api/DeviceRegistration")]
        [CustomerTokenHeader]
        Task<User> GetRegisteredDevices(string AppID);
    }
}
