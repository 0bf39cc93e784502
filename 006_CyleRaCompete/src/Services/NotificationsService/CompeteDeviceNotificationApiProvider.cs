/*
 * Wraps the device-unregister REST call so that its outcome comes back as an
 * HttpQueryResponse<bool> and is never thrown. A Refit ApiException is passed through as the
 * error, a TaskCanceledException is turned into a TimeoutException that keeps the original as its
 * inner exception, and any other exception is stored unchanged.
 */
using System;
using System.Threading.Tasks;
using Cylera.Mobile.Services.Common.Models;
using Refit;

namespace CyleRa.Compete.Services.NotificationsService;

public class CompeteDeviceNotificationApiProvider : ICompeteDeviceNotificationApiProvider
{
    protected ICompeteDevicesNotificationsRestApi api;

    public CompeteDeviceNotificationApiProvider(ICompeteDevicesNotificationsRestApi api)
    {
        // The injected client is required; a null argument fails here, at construction, instead of
        // on the first call.
        this.api = api ?? throw new ArgumentNullException(nameof(ICompeteDevicesNotificationsRestApi));
    }

    public async Task<HttpQueryResponse<bool>> UnregisterDeviceAsync(string DeviceID, string AppID)
    {
        try
        {
            return new HttpQueryResponse<bool>(await api.UnregisterDeviceAsync(DeviceID, AppID));
        }
        catch (ApiException e)
        {
            return new HttpQueryResponse<bool>(e);
        }
        catch (TaskCanceledException e)
        {
            // Cancellation is treated as a timeout, so callers see one error type whether the
            // request timed out or was cancelled.
            return new HttpQueryResponse<bool>(new TimeoutException(e.Message, e));
        }
        catch (Exception e)
        {
            return new HttpQueryResponse<bool>(e);
        }
    }
}
