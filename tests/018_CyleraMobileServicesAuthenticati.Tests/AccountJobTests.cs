/*
 * Checks the sign-in module's refusals and results through the program's registered authentication
 * service (Auth), API provider and validation service. Each nested screen implements a
 * view-manager interface on top of Screen and turns every callback into one line of text via Show.
 * A test drives a view model and compares the next line, read back with NextAsync. AccountAsync
 * creates accounts directly through the provider and then signs out, so nobody is signed in unless
 * a test calls SignUpAsync; emails and usernames are made unique per call so tests do not collide.
 */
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
using CyleRa.Mobile.Services.AuthenticationServiceRefit;
using Refit;
using static ProgramStart;

/// <summary>
/// The sign-in module's rules and refusals (A1-A7) through the services the program registered; the
/// paths the log-in, recovery, creation and account screens take are their screen jobs' (U1-U4).
/// </summary>
public class AccountJobTests
{
    /// <summary>
    /// Reports both log-in outcomes as text; a refusal carries the message the view model chose.
    /// </summary>
    private class LoginScreen : Screen, ILoginViewManager
    {
        public void OnAuthenticationSuccess() => Show("signed in");
        public void OnAuthenticationError(string message) => Show("refused: " + message);
    }

    private class RecoveryScreen : Screen, IPasswordRecoveryViewManager
    {
        /// <summary>
        /// Error and success both render as "title: message", so a test tells them apart by the
        /// settings texts it passes in.
        /// </summary>
        public void OnError(string title, string errorMessage, Exception ex) => Show($"{title}: {errorMessage}");
        public void OnSuccess(string title, string message) => Show($"{title}: {message}");
    }

    /// <summary>
    /// Acts as its own configuration provider with null texts and opt-in enabled; the failure
    /// callbacks join the failing AccountDataInput fields with commas, which the A4 assertions
    /// match in order.
    /// </summary>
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
        /// <summary>
        /// Starts at zero, so WaitAsync blocks until the first IsBusy(false).
        /// </summary>
        public readonly System.Threading.SemaphoreSlim Idle = new(0);
        /// <summary>
        /// Hides IsBusy so each switch to not busy releases Idle once, letting a test wait for a
        /// load to finish before editing.
        /// </summary>
        public new void IsBusy(bool busy)
        {
            if (!busy)
            {
                Idle.Release();
            }
        }
        public void OnNotAuthenticated() => Show("not signed in");
        /// <summary>
        /// A profile without an address renders with an empty city, hence the trailing ", " that A6
        /// expects.
        /// </summary>
        public void OnUserProfileReceived(UserProfile userProfile) => Show($"profile {userProfile.FirstName} {userProfile.LastName}, {userProfile.Address?.City}");
        public void OnUserProfileUpdateSuccess() => Show("saved");
        public void OnUserProfileUpdateFailed(string message, IList<AccountDataInput> errors) => Show("not saved " + string.Join(",", errors));
        public void OnUserProfileValidationFailed(IList<string> messages, IList<AccountDataInput> errors) => Show("invalid " + string.Join(",", errors));
    }

    private static IAuthenticationApiProvider Provider => Get<IAuthenticationApiProvider>();

    /// <summary>
    /// The cast throws unless the registered validation service is the API-error kind, whose
    /// IsApiError the A4 tests call.
    /// </summary>
    private static AccountValidationApiErrorService Validation => (AccountValidationApiErrorService)Get<AccountValidationService>();

    /// <summary>
    /// An account made straight through the API; nobody is signed in on this device.
    /// </summary>
    private static async Task<string> AccountAsync(string first)
    {
        var email = NewEmail(first);
        // Usernames get ten hex digits of a new Guid to stay unique; a failure message carries the
        // API error.
        var created = await Provider.CreateUserAsync(email, Password, new UserProfile { Username = "u" + Guid.NewGuid().ToString("N").Substring(0, 10), FirstName = first, LastName = "Lee" });
        Assert.True(created.Success, created.Error?.Message);
        // Signing out leaves the account in place but nobody on the device signed in.
        await Auth.InvalidateAuthenticationAsync();
        return email;
    }

    [Fact]
    public async Task A1_LogInRefusesAnEmptyEmail()
    {
        // Signs out first so the final IsAuthenticated check reflects this refusal and not an
        // earlier test's session.
        await Auth.InvalidateAuthenticationAsync();
        var screen = new LoginScreen();
        using var login = new LoginViewModel(screen, Auth);

        // An empty email is refused with the invalid-email resource text.
        login.SignIn("", Password);

        Assert.Equal("refused: " + Resources.PleaseEnterValidEmailAddress, await screen.NextAsync());
        Assert.False(await Auth.IsAuthenticated());
    }

    [Fact]
    public async Task A2_GuestGetsATokenForItsEmailButNotForARegisteredOne()
    {
        var ann = await AccountAsync("Ann");
        var login = new LoginViewModel(new LoginScreen(), Auth);
        Assert.True(login.ValidateEmail("guest@example.com"));
        Assert.True(login.ValidatePhonenumber("(555) 123-4567"));
        // Too few digits; the two accepted inputs above show formats the validators allow.
        Assert.False(login.ValidatePhonenumber("12"));

        var guest = NewEmail("guest");
        var token = await Auth.GetGuestTokenAsync(guest);
        Assert.True((await Provider.ValidateUserTokenAsync(guest, new ApiToken { Value = token })).Result);
        // Ann's address is registered, so the backend answers 400 and Refit raises ApiException.
        var refused = await Assert.ThrowsAsync<ApiException>(() => Auth.GetGuestTokenAsync(ann));
        Assert.Equal(System.Net.HttpStatusCode.BadRequest, refused.StatusCode);
    }

    [Fact]
    public async Task A3_PasswordRecoveryRefusesAnUnknownAccountAndABadEmail()
    {
        var settings = new PasswordRecoverySettings { TitleSuccessText = "Check", SuccessText = "sent", TitleErrorText = "Error", GeneralErrorText = "failed", TitleValidationErrorText = "Invalid", ValidationErrorText = "bad e-mail" };
        var screen = new RecoveryScreen();
        var recovery = new PasswordRecoveryViewModel(screen, Auth, settings);

        // An unknown but well-formed address gets the general error and a malformed one the
        // validation error; each result is read before the next request so they cannot be
        // confused.
        recovery.RecoverPassword(NewEmail("nobody"));
        Assert.Equal("Error: failed", await screen.NextAsync());
        recovery.RecoverPassword("not-an-email");
        Assert.Equal("Invalid: bad e-mail", await screen.NextAsync());
    }

    [Fact]
    public async Task A4_AccountCreationRefusesAShortPasswordAndAnEmailInUse()
    {
        var ann = await AccountAsync("Ann");
        var screen = new CreationScreen();
        var creation = new AccountCreationViewModel(screen, Validation, new CustomerOptInSettings());

        // With a new email and a fresh username, the field list starts with Password.
        creation.ValidateAccountInfo(NewEmail("new"), "short", "u" + Guid.NewGuid().ToString("N").Substring(0, 10));
        Assert.StartsWith("invalid Password", await screen.NextAsync());
        creation.ValidateAccountInfo(ann, Password, "u" + Guid.NewGuid().ToString("N").Substring(0, 10));
        Assert.Equal("invalid EmailAddress: " + AuthenticationModuleResource.EmailAddressInUseError, await screen.NextAsync());
    }

    [Fact]
    public async Task A4_ServerFaultForAnEmailInUseMapsToTheEmailField()
    {
        var ann = await AccountAsync("Ann");
        var failed = new TaskCompletionSource<Exception>();
        // TrySetResult keeps only the first failure and ignores any later raise.
        EventHandler<CreateUserErrorEventArgs> onFail = (s, e) => failed.TrySetResult(e.Exception);
        Auth.UserCreationFail += onFail;

        // Ann's email is already in use, so the server refuses it and UserCreationFail is raised.
        await Auth.CreateUserAsync(ann, Password, new UserProfile { FirstName = "Bo", LastName = "Ray" }, null);
        Auth.UserCreationFail -= onFail;

        Assert.True(Validation.IsApiError(await failed.Task, out var message, out var fields));
        Assert.Equal(new[] { AccountDataInput.EmailAddress }, fields);
        Assert.Contains("already in use", message);
        // A non-API exception is not mapped to fields, but its own message still comes out.
        Assert.False(Validation.IsApiError(new TimeoutException("slow"), out message, out fields));
        Assert.Equal("slow", message);
    }

    [Fact]
    public async Task A4_AClosedSignUpScreenGetsNoResultOfALaterSignUp()
    {
        var ann = await AccountAsync("Ann");
        var closed = new CreationScreen();
        // Disposed straight away; the test checks that it no longer hears Auth's creation results.
        new AccountCreationViewModel(closed, Validation, new CustomerOptInSettings()).Dispose();
        var screen = new CreationScreen();
        using var creation = new AccountCreationViewModel(screen, Validation, new CustomerOptInSettings());

        await Auth.CreateUserAsync(ann, Password, new UserProfile { FirstName = "Bo", LastName = "Ray" }, null);

        Assert.Equal("not created EmailAddress", await screen.NextAsync());
        // Checked after the live screen got its result, so an unfinished NextAsync here means the
        // disposed view model passed nothing on.
        Assert.False(closed.NextAsync().IsCompleted);
    }

    [Fact]
    public async Task A6_AccountEditRefusesAnEmailInUseAndAMissingAddress()
    {
        var bo = await AccountAsync("Bo");
        // Bo's account exists only at the backend; Ann is the signed-in user whose profile is
        // edited.
        await SignUpAsync("Ann", "Lee");
        var screen = new AccountScreen();
        var edit = new AccountEditViewModel(screen, Validation);
        edit.Initialize();
        Assert.Equal("profile Ann Lee, ", await screen.NextAsync());
        // Waits for the load's IsBusy(false) so the edit below does not race the profile load.
        await screen.Idle.WaitAsync();

        // Bo's email makes the email field fail along with the address fields Ann's profile never
        // filled, in the order the assertion lists.
        edit.UserProfile.EmailAddress = bo;
        edit.UpdateUserProfile();

        Assert.Equal("invalid AddressLine1,Country,PostalCode,EmailAddress", await screen.NextAsync());
    }

    [Fact]
    public async Task A7_LogOutRaisesTheEventAndForgetsTheUser()
    {
        await SignUpAsync("Ann", "Lee");
        var loggedOut = false;
        EventHandler<LogOutSuccessEventArgs> onLogOut = (s, e) => loggedOut = true;
        Auth.LogOutSuccess += onLogOut;

        await Auth.InvalidateAuthenticationAsync();
        Auth.LogOutSuccess -= onLogOut;

        Assert.True(loggedOut);
        Assert.False(await Auth.IsAuthenticated());
        // After sign-out no customer token is kept.
        Assert.Null(await Auth.GetCustomerTokenAsync());
        var screen = new AccountScreen();
        // A read-only view model reloading with nobody signed in reports OnNotAuthenticated.
        new AccountReadOnlyViewModel(screen, Auth).ReloadUserProfile();
        Assert.Equal("not signed in", await screen.NextAsync());
    }
}
