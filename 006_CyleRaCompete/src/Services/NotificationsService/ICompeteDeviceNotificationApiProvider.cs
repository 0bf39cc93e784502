/*
 * Wraps device unregistration and returns the boolean outcome inside HttpQueryResponse instead of
 * as a bare bool.
 */
using Cylera.Mobile.Services.IoC;
using Cylera.Mobile.Services.Common.Models;
using Refit;
using System.Threading.Tasks;

namespace CyleRa.Compete.Services.NotificationsService
{
    public interface ICompeteDeviceNotificationApiProvider
    {
        Task<HttpQueryResponse<bool>> UnregisterDeviceAsync(string DeviceID, string AppID);
    }
}
