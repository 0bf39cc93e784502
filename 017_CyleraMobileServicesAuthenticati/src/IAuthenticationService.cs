using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Cylera.Mobile.Services.Authentication.Models;
using Cylera.Mobile.Services.Common.Models;

namespace Cylera.Mobile.Services.AuthenticationService
{
    /// <summary>
    /// The signed-in customer: sign-in, sign-out, profile, account creation and the customer token.
    /// Outcomes of sign-in and account creation arrive through the events.
    /// </summary>
    public interface IAuthenticationService
    {
        event EventHandler<AuthenticationSuccessEventArgs> AuthenticationSuccess;
        event EventHandler<AuthenticationErrorEventArgs> AuthenticationError;
        event EventHandler<LogOutSuccessEventArgs> LogOutSuccess;
        event EventHandler<CreateUserSuccessEventArgs> UserCreationSuccess;
        event EventHandler<CreateUserErrorEventArgs> UserCreationFail;
        /// <summary>
        /// Raised after the profile was changed on the server.
        /// </summary>
        event EventHandler OnAccountUpdatedEvent;
        /// <summary>
        /// Raised, with <see cref="NeedAuthentication"/>, when the user must sign in (again).
        /// </summary>
        event EventHandler AuthenticationRequired;
        event EventHandler NeedAuthentication;

        /// <summary>
        /// Whether a user is signed in, as far as this session knows; <see cref="IsAuthenticated"/> also reads the cache.
        /// </summary>
        bool IsUserLoggedIn { get; }

        Task<bool> IsAuthenticated();

        /// <summary>
        /// Signs in; then runs <paramref name="finalAuthenticationTask"/> (may be null) and raises AuthenticationSuccess,
        /// or raises AuthenticationError.
        /// </summary>
        Task AuthenticateUserAsync(string email, string password, Func<Task> finalAuthenticationTask);

        /// <summary>
        /// Logs out: forgets the user, token and profile and raises LogOutSuccess.
        /// </summary>
        Task InvalidateAuthenticationAsync();

        /// <summary>
        /// The signed-in user's profile (cached unless <paramref name="forceReload"/>); null when nobody is signed in.
        /// </summary>
        Task<UserProfile> GetUserProfileAsync(bool forceReload = false);

        /// <summary>
        /// Saves the profile; throws the server's error when it is refused.
        /// </summary>
        Task<UserProfile> UpdateUserProfileAsync(UserProfile userProfile);

        /// <summary>
        /// Creates the account and signs in with it; raises UserCreationSuccess or UserCreationFail.
        /// </summary>
        Task CreateUserAsync(string email, string password, UserProfile userProfile, Func<Task> finalAuthenticationTask);

        Task SendForgotPasswordRequestAsync(string email, PasswordRecoverySettings settings);
        Task<HttpQueryResponse> SendCustomerOptInAsync(string email, string postalCode, string stateProvince);
        Task<HttpQueryResponse<IEnumerable<PasswordPolicyRegex>>> GetPasswordPolicyRegexesAsync();
        Task<EmailStatus> CheckEmailStatusAsync(string email);
        Task<HttpQueryResponse<bool>> CheckIfUsernameExistAsync(string username);

        /// <summary>
        /// The signed-in user's API token, renewed when older than the refresh interval; null when nobody is signed in.
        /// </summary>
        Task<string> GetCustomerTokenAsync();

        /// <summary>
        /// Fetches a new customer token with the stored credentials; throws InvalidCredentialsException (after
        /// logging out) when they are refused.
        /// </summary>
        Task RefreshCachedToken();

        /// <summary>
        /// A token for a guest checking out with <paramref name="email"/>; throws when refused.
        /// </summary>
        Task<string> GetGuestTokenAsync(string email);
    }
}
