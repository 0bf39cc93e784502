using Cylera.Mobile.Services.Authentication.Models;
using Cylera.Mobile.Services.AuthenticationService;
using CyleRa.Compete.Alerts.Interfaces;
using CyleRa.Compete.Alerts.Models;
using CyleRa.Compete.Alerts.Util;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.Base.Models;
using CyleRa.Compete.Features.Friends.ViewModels;
using CyleRa.Compete.Features.Social.Util;
using CyleRa.Compete.Social.Models;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.Customer.OffPlatformContact;
using CyleRa.Services.Graph.Abstractions.V2.Models.Customer.SocialInteraction;
using CyleRa.Compete.Features.Social.ViewModels;
using CyleRa.Compete.Navigation.Models;
using CyleRa.Compete.Navigation.ViewManagers;
using CyleRa.Compete.Navigation.ViewModels;
using CyleRa.Compete.Services.Feature;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Compete.Util;
using CyleRa.Social.Services;
using static CyleRa.Compete.Tests.CoursePlayJobs;

namespace CyleRa.Compete.Tests
{
    /// <summary>
    /// Account and social jobs (A9, S14): golfers sign up through the app, then each job's view model is driven through a
    /// screen that records what it is shown, against the backend stand-in.
    /// </summary>
    public class AccountSocialJobs
    {
        private static IAuthenticationService Auth => Locator.Get<IAuthenticationService>();

        /// <summary>
        /// Starts the program and signs a fresh golfer up (and so in) through the app; returns the e-mail.
        /// </summary>
        private static async Task<string> SignUpAsync(string first)
        {
            _ = ProgramStart.Api;
            var email = $"{first.ToLowerInvariant()}.{Guid.NewGuid():N}@example.com";
            await Auth.CreateUserAsync(email, ProgramStart.Password, new UserProfile { FirstName = first, LastName = "Golfer", Address = new UserProfileAddress { City = "Austin", StateProvinceCode = "TX", Country = "US" } }, null);
            Assert.True(await Auth.IsAuthenticated());
            return email;
        }

        [Fact]
        public async Task A9_MoreMenuShowsTheAccountWithoutDeveloperModeAndLogsOut()
        {
            await SignUpAsync("Mo");
            var view = View<IMoreMenuViewManager>(out var screen);
            using var vm = new MoreMenuViewModel(view, Auth, Locator.Get<IFeatureService>());
            vm.Initialize();
            await screen.Shown(nameof(IMoreMenuViewManager.UpdateUi));
            await screen.Shown("IsBusy", a => !(bool)a[0]);
            Assert.Equal("Mo", vm.TitleText);
            Assert.Equal("Log Out", vm.LogInOrOutActionText);
            var items = (IList<FeatureItem>)screen.Values["FeatureItems"];
            Assert.Contains(FeatureItem.MyCompetitions, items);
            // The developer-mode e-mail list is empty: a normal user gets no developer item, nor (outside a linking region) the handicap one.
            Assert.DoesNotContain(FeatureItem.DeveloperMode, items);
            Assert.DoesNotContain(FeatureItem.MyHandicapIndex, items);

            vm.PerformAccountAction();
            await screen.Shown(nameof(IMoreMenuViewManager.ShowAccountView));
            screen.Calls.Clear();
            vm.PerformLogInOrOutAction();
            await screen.Shown(nameof(IMoreMenuViewManager.UpdateUi), _ => vm.TitleText == "Guest");
            Assert.False(await Auth.IsAuthenticated());
            Assert.True(vm.CreateAccountActionVisible);
            vm.PerformCreateAccountAction();
            await screen.Shown(nameof(IMoreMenuViewManager.ShowLoginView));
        }

        [Fact]
        public async Task S14_WithoutContactsPermissionThePickerOffersTheAppSettings()
        {
            await SignUpAsync("Quin");
            var alerts = new CoursePlayJobs.AlertScreen { Pick = "Open App Settings" };
            AlertUtil.Presenter = alerts;
            Environment.SetEnvironmentVariable("CYLERA_DEVICE_PERMISSION_CONTACTSREAD", "Denied");
            try
            {
                var vm = new GroupFriendListViewModel(View<IBaseFriendListViewManager>(out _)) { AutoFillForm = View<IAutoFillFromContact>(out var form) };
                // The form's own contacts check says no, so the device's permission decides.
                form.Yes = false;
                vm.Initialize();
                vm.PromptForContact();
                await form.Shown(nameof(IAutoFillFromContact.OpenAppSettings));
                Assert.Equal("Contact Permission Error", Assert.Single(alerts.Shown).Title);
            }
            finally
            {
                Environment.SetEnvironmentVariable("CYLERA_DEVICE_PERMISSION_CONTACTSREAD", null);
            }
        }
    }
}
