using Akavache;
using Cylera.Mobile.Services.Authentication.Providers;
using Cylera.Mobile.Services.AuthenticationService;
using Cylera.Notifications.Model;
using Cylera.Notifications.Model.Enums;
using CyleRa.Compete.Base.Models;
using CyleRa.Compete.DeepLinking.Interfaces;
using CyleRa.Compete.DeepLinking.ViewModels;
using CyleRa.Compete.Features.Invites.Models;
using CyleRa.Compete.Features.Invites.ViewManagers;
using CyleRa.Compete.Features.Invites.ViewModels;
using CyleRa.Compete.Navigation.Models;
using CyleRa.Compete.Navigation.ViewManagers;
using CyleRa.Compete.Notifications.Models;
using CyleRa.Compete.Notifications.Util;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Compete.Services.Invites.Interfaces;
using CyleRa.Compete.Services.NotificationApi;
using CyleRa.Services.Graph.Abstractions.V2.Models.Customer;
using CyleRa.Social.Media;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Devices;
using Refit;
using static CyleRa.Compete.Tests.CoursePlayJobs;

namespace CyleRa.Compete.Tests
{
    /// <summary>
    /// Push jobs (H3): logging in registers this device for push with the backend, logging out unregisters it, and a
    /// tapped notification opens the screen it names.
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
            var api = RestService.For<IGNNotificationsAPI>(new HttpClient { BaseAddress = new Uri(TestApp.ApiUrl), DefaultRequestHeaders = { { "CustomerToken", token } } });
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
        public async Task H3_LogInRegistersThisDeviceAndATappedFriendRequestOpensTheInvites()
        {
            var hal = await SignUpAsync("hal");
            var halId = (await Get<IAuthenticationService>().GetUserProfileAsync()).Guid;
            await SignUpAsync("ivy");
            var ivy = await Get<IAuthenticationService>().GetUserProfileAsync();
            await Get<ICustomerFriendsService>().AcceptOrSendFriendRequestAsync(halId);
            await Get<IAuthenticationService>().AuthenticateUserAsync(hal, "Secret123", null);

            var device = await RegisteredAsync(hal, d => d.Active && !string.IsNullOrEmpty(d.PushToken));
            Assert.Equal((DeviceInfo.Name, DeviceInfo.Platform.ToString()), (device.DeviceName, device.OS));

            // Tapped, a push without an app link opens the notifications; the friend request's notice opens the invites tab, which lists it.
            using var links = new DeepLinkViewModel(View<IDeepLinkViewManager>(out var screen), Get<IDeepLinkService>(), View<IMainNavigationViewManager>(out var tabs));
            RemoteNotificationUtil.HandleNotification(new NotificationPayload(new Dictionary<string, string> { ["title"] = "Friend request" }));
            await screen.Shown(nameof(IDeepLinkViewManager.ShowNotifications));
            CustomerNotificationUtil.HandleNotification(new CustomerNotificationResponse
            {
                Type = NotificationType.FriendRequestRecieved,
                Data = new CustomerNotificationFriendRequest { Sender = new SenderInfo { CustomerId = Guid.Parse(ivy.Guid) }, Recipient = new RecipientInfo { CustomerId = Guid.Parse(halId) } }
            });
            Assert.Equal(FeatureItem.Invites, (await tabs.Shown(nameof(IMainNavigationViewManager.SelectFeatureItem)))[0]);
            var inbox = new InvitationViewModel(View<IInvitationViewManager>(out var invites), Get<ICompeteInvitationService>(), Get<IBitmapPhotoRepository>(), Get<IAuthenticationService>(), Get<IBlobCache>());
            inbox.Load(true);
            var items = (IList<ViewItem>)(await invites.Shown(nameof(IInvitationViewManager.ReloadInvitations)))[0];
            Assert.Equal("Ivy Golfer", items.OfType<FriendRequestViewItem>().Single().SenderFullName);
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
