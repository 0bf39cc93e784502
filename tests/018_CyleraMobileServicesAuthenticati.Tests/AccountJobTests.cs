using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Cylera.Mobile.Services.Authentication;
using Cylera.Mobile.Services.Authentication.Models;
using Cylera.Mobile.Services.Authentication.Providers;
using Cylera.Mobile.Services.Authentication.ViewModels;
using Cylera.Mobile.Services.Authentication.ViewModels.ViewManagers;
using Cylera.Mobile.Services.Authentication.ViewModels.ViewModels;
using Cylera.Mobile.Services.AuthenticationService;
using Refit;

public class AccountJobTests
{
    private class LoginScreen : Screen, ILoginViewManager
    {
        public void OnAuthenticationSuccess() => Show("signed in");
        public void OnAuthenticationError(string message) => Show("refused: " + message);
    }

    private class RecoveryScreen : Screen, IPasswordRecoveryViewManager
    {
        public void OnError(string title, string errorMessage, Exception ex) => Show($"{title}: {errorMessage}");
        public void OnSuccess(string title, string message) => Show($"{title}: {message}");
    }

    private class CreationScreen : Screen, IAccountCreationViewManager, IAccountCreationConfigurationProvider
    {
        public IAccountCreationConfigurationProvider ConfigurationProvider => this;
        public string TermsAndPrivacyHtml => null;
        public string EmailOptInLabelHtml => null;
        public string EmailOptInPopUpText => null;
        public bool EmailOptInEnabled => true;
        public void ShowPersonalInfoForm() => Show("personal");
        public void ShowLocationInfoForm() => Show("location");
        public void OnApiError(Exception error, System.Net.HttpStatusCode statusCode) => Show("api error");
        public void OnAccountValidationFailed(IList<string> messages, IList<AccountDataInput> errors) => Show("invalid " + string.Join(",", errors) + ": " + string.Join(" ", messages));
        public void OnLocationValidationFailed(IList<AccountDataInput> errors) => Show("invalid " + string.Join(",", errors));
        public void OnPersonalValidationFailed(IList<AccountDataInput> errors) => Show("invalid " + string.Join(",", errors));
        public void OnUserCreationSuccess(string message) => Show("created: " + message);
        public void OnUserCreationFail(string message, IList<AccountDataInput> errors) => Show("not created " + string.Join(",", errors));
        public void OnAuthenticationRequired() => Show("sign in required");
    }

    private class AccountScreen : Screen, IAccountEditViewManager
    {
        public readonly System.Threading.SemaphoreSlim Idle = new(0);
        public new void IsBusy(bool busy)
        {
            if (!busy)
            {
                Idle.Release();
            }
        }
        public void OnNotAuthenticated() => Show("not signed in");
        public void OnUserProfileReceived(UserProfile userProfile) => Show($"profile {userProfile.FirstName} {userProfile.LastName}, {userProfile.Address?.City}");
        public void OnUserProfileUpdateSuccess() => Show("saved");
        public void OnUserProfileUpdateFailed(string message, IList<AccountDataInput> errors) => Show("not saved " + string.Join(",", errors));
        public void OnUserProfileValidationFailed(IList<string> messages, IList<AccountDataInput> errors) => Show("invalid " + string.Join(",", errors));
    }

    private static async Task SignInAsync(AppWiring app, string email, string password = "Secret123")
    {
        var screen = new LoginScreen();
        using var login = new LoginViewModel(screen, app.Auth);
        login.SignIn(email, password);
        Assert.Equal("signed in", await screen.NextAsync());
    }

    [Fact]
    public async Task A1_LogInReportsGoodLoginWrongPasswordAndEmptyEmail()
    {
        await using var app = await AppWiring.StartAsync();
        await app.CreateAccountAsync("ann@example.com");
        var screen = new LoginScreen();
        using var login = new LoginViewModel(screen, app.Auth);

        login.SignIn("ann@example.com", "Wrong1234");
        Assert.Equal("refused: " + Resources.InvalidLogin, await screen.NextAsync());
        login.SignIn("", "Secret123");
        Assert.Equal("refused: " + Resources.PleaseEnterValidEmailAddress, await screen.NextAsync());
        Assert.False(await app.Auth.IsAuthenticated());

        login.SignIn("ann@example.com", "Secret123");
        Assert.Equal("signed in", await screen.NextAsync());
        Assert.Equal("Ann", (await app.Auth.GetUserProfileAsync()).FirstName);
    }

    [Fact]
    public async Task A2_GuestGetsATokenForItsEmailButNotForARegisteredOne()
    {
        await using var app = await AppWiring.StartAsync();
        await app.CreateAccountAsync("ann@example.com");
        var login = new LoginViewModel(new LoginScreen(), app.Auth);
        Assert.True(login.ValidateEmail("guest@example.com"));
        Assert.True(login.ValidatePhonenumber("(555) 123-4567"));
        Assert.False(login.ValidatePhonenumber("12"));

        var token = await app.Auth.GetGuestTokenAsync("guest@example.com");
        Assert.True((await app.Provider.ValidateUserTokenAsync("guest@example.com", new ApiToken { Value = token })).Result);
        var refused = await Assert.ThrowsAsync<ApiException>(() => app.Auth.GetGuestTokenAsync("ann@example.com"));
        Assert.Equal(System.Net.HttpStatusCode.BadRequest, refused.StatusCode);
    }

    [Fact]
    public async Task A3_PasswordRecoverySucceedsForAnAccountOnly()
    {
        await using var app = await AppWiring.StartAsync();
        await app.CreateAccountAsync("ann@example.com");
        var settings = new PasswordRecoverySettings { TitleSuccessText = "Check", SuccessText = "sent", TitleErrorText = "Error", GeneralErrorText = "failed", TitleValidationErrorText = "Invalid", ValidationErrorText = "bad e-mail" };
        var screen = new RecoveryScreen();
        var recovery = new PasswordRecoveryViewModel(screen, app.Auth, settings);

        recovery.RecoverPassword("ann@example.com");
        Assert.Equal("Check: sent", await screen.NextAsync());
        recovery.RecoverPassword("nobody@example.com");
        Assert.Equal("Error: failed", await screen.NextAsync());
        recovery.RecoverPassword("not-an-email");
        Assert.Equal("Invalid: bad e-mail", await screen.NextAsync());
    }

    [Fact]
    public async Task A4_CreateAccountInThreeStepsThenLogIn()
    {
        await using var app = await AppWiring.StartAsync();
        var screen = new CreationScreen();
        var creation = new AccountCreationViewModel(screen, app.Validation, new CustomerOptInSettings());

        creation.ValidateAccountInfo("new@example.com", "short", "golfer01");
        Assert.StartsWith("invalid Password", await screen.NextAsync());
        creation.ValidateAccountInfo("new@example.com", "Secret123", "golfer01");
        Assert.Equal("personal", await screen.NextAsync());
        creation.ValidatePersonalInfo("Ann", "Lee", "555-123-4567", true);
        Assert.Equal("location", await screen.NextAsync());
        creation.ValidateLocationInfo("US", "92101", "CA", "San Diego");
        Assert.Equal("created: " + AuthenticationModuleResource.UserCreationSuccessMessage, await screen.NextAsync());
        Assert.True((await app.Auth.SendCustomerOptInAsync(creation.Email, creation.PostalCode, creation.StateProvinceCode)).Success);

        await app.Auth.InvalidateAuthenticationAsync();
        await SignInAsync(app, "new@example.com");
        Assert.Equal("San Diego", (await app.Auth.GetUserProfileAsync()).Address.City);

        creation.ValidateAccountInfo("new@example.com", "Secret123", "golfer02");
        Assert.Equal("invalid EmailAddress: " + AuthenticationModuleResource.EmailAddressInUseError, await screen.NextAsync());
    }

    [Fact]
    public async Task A4_ServerFaultForAnEmailInUseMapsToTheEmailField()
    {
        await using var app = await AppWiring.StartAsync();
        await app.CreateAccountAsync("ann@example.com");
        var failed = new TaskCompletionSource<Exception>();
        app.Auth.UserCreationFail += (s, e) => failed.TrySetResult(e.Exception);

        await app.Auth.CreateUserAsync("ann@example.com", "Secret123", new UserProfile { FirstName = "Bo", LastName = "Ray" }, null);

        Assert.True(app.Validation.IsApiError(await failed.Task, out var message, out var fields));
        Assert.Equal(new[] { AccountDataInput.EmailAddress }, fields);
        Assert.Contains("already in use", message);
        Assert.False(app.Validation.IsApiError(new TimeoutException("slow"), out message, out fields));
        Assert.Equal("slow", message);
    }

    [Fact]
    public async Task A5_ViewTheAccountOnlyWhenSignedIn()
    {
        await using var app = await AppWiring.StartAsync();
        await app.CreateAccountAsync("ann@example.com");
        var screen = new AccountScreen();
        var account = new AccountReadOnlyViewModel(screen, app.Auth);

        account.ReloadUserProfile();
        Assert.Equal("not signed in", await screen.NextAsync());
        await SignInAsync(app, "ann@example.com");
        account.ReloadUserProfile(true);
        Assert.Equal("profile Ann Lee, ", await screen.NextAsync());
    }

    [Fact]
    public async Task A6_EditTheAccountSavesOnTheServer()
    {
        await using var app = await AppWiring.StartAsync();
        await app.CreateAccountAsync("ann@example.com");
        await app.CreateAccountAsync("bo@example.com");
        await SignInAsync(app, "ann@example.com");
        var screen = new AccountScreen();
        var edit = new AccountEditViewModel(screen, app.Validation);
        edit.Initialize();
        Assert.Equal("profile Ann Lee, ", await screen.NextAsync());
        await screen.Idle.WaitAsync();

        edit.UserProfile.EmailAddress = "bo@example.com";
        edit.UpdateUserProfile();
        Assert.Equal("invalid AddressLine1,Country,PostalCode,EmailAddress", await screen.NextAsync());
        await screen.Idle.WaitAsync();

        edit.UserProfile.EmailAddress = "ann@example.com";
        edit.UserProfile.LastName = "Park";
        edit.UserProfile.Address = new UserProfileAddress { Line1 = "1 Tee Way", City = "Austin", Country = "US", StateProvinceCode = "TX", PostalCode = "73301" };
        edit.UpdateUserProfile();
        Assert.Equal("profile Ann Park, Austin", await screen.NextAsync());
        Assert.Equal("saved", await screen.NextAsync());
        Assert.Equal("Park", (await app.Provider.GetUserAsync("ann@example.com")).Result.LastName);
    }

    [Fact]
    public async Task A7_LogOutRaisesTheEventAndForgetsTheUser()
    {
        await using var app = await AppWiring.StartAsync();
        await app.CreateAccountAsync("ann@example.com");
        await SignInAsync(app, "ann@example.com");
        var loggedOut = false;
        app.Auth.LogOutSuccess += (s, e) => loggedOut = true;

        await app.Auth.InvalidateAuthenticationAsync();

        Assert.True(loggedOut);
        Assert.False(await app.Auth.IsAuthenticated());
        Assert.Null(await app.Auth.GetCustomerTokenAsync());
        var screen = new AccountScreen();
        new AccountReadOnlyViewModel(screen, app.Auth).ReloadUserProfile();
        Assert.Equal("not signed in", await screen.NextAsync());
    }
}
