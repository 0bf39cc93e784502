using Cylera.Mobile.Services.Authentication.Providers;
using Cylera.Mobile.Services.AuthenticationService;
using CyleRa.Compete.Services.NotificationApi;
using CyleRa.Services.Graph.Abstractions.V2.Models.Customer;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Devices;
using Refit;
using static CyleRa.Compete.Tests.CoursePlayJobs;

namespace CyleRa.Compete.Tests
{
    /// <summary>
    /// Push jobs (H3): logging in registers this device for push with the backend, logging out unregisters it (a tapped
    /// notification opening its screen is a screen job in CyleRa.Compete.Droid.Tests).
    /// </summary>
    public class PushJobs
    {
        /// <summary>
        /// This device as the backend keeps it for the golfer <paramref name="email"/>, once <paramref name="until"/> holds;
        /// read with a token of its own, so the app's session is left alone.
        /// </summary>
        private static async Task<PushDevice> RegisteredAsync(string email, Func<PushDevice, bool> until)
        {
            var token = (await Get<IAuthenticationApiProvider>().GetNewUserTokenAsync(email, "Secret123")).Result.Value;
            var api = RestService.For<IGNNotificationsAPI>(new HttpClient { BaseAddress = new Uri(ProgramStart.Api.Urls.First()), DefaultRequestHeaders = { { "CustomerToken", token } } });
            PushDevice device = null;
            for (var end = DateTime.UtcNow.AddSeconds(15); !(device != null && until(device)) && DateTime.UtcNow < end; await Task.Delay(50))
            {
                try
                {
                    device = (await api.GetRegisteredDevices(AppInfo.PackageName)).AppList.Single().DeviceList.Single();
                }
                catch (ApiException)
                {
                }
            }
            Assert.True(device != null && until(device), $"device: active {device?.Active}, token {device?.PushToken}");
            return device;
        }

        [Fact]
        public async Task H3_LogInRegistersThisDeviceWithTheBackend()
        {
            var hal = await SignUpAsync("hal");
            var device = await RegisteredAsync(hal, d => d.Active && !string.IsNullOrEmpty(d.PushToken));
            Assert.Equal((DeviceInfo.Name, DeviceInfo.Platform.ToString()), (device.DeviceName, device.OS));
        }

        [Fact]
        public async Task H3_LogOutLeavesTheDeviceInactiveAtTheBackend()
        {
            var email = await SignUpAsync("lou");
            await RegisteredAsync(email, d => d.Active);
            await Get<IAuthenticationService>().InvalidateAuthenticationAsync();
            await RegisteredAsync(email, d => !d.Active);
        }
    }
}
