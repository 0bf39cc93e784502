/*
 * Declares the asynchronous calls to the authentication backend. Each returns an
 * HttpQueryResponse, typed when the call yields data. They cover email and username checks, user
 * and guest tokens, account creation, profile reads and updates, password policies,
 * forgot-password requests and opt-in.
 */
namespace Cylera.Mobile.Services.Authentication.Providers;

using Cylera.Mobile.Services.Common.Models;
using Cylera.Mobile.Services.Authentication.Models;

public interface IAuthenticationApiProvider
{
    Task<HttpQueryResponse<EmailStatus>> CheckEmailStatusAsync(string email);
    Task<HttpQueryResponse<UserProfile>> GetUserAsync(string email);
    Task<HttpQueryResponse<ApiToken>> GetNewUserTokenAsync(string email, string password);
    /// <summary>
    /// Reports the token's validity as a bool inside the response, separate from whether the
    /// request itself succeeded.
    /// </summary>
    Task<HttpQueryResponse<bool>> ValidateUserTokenAsync(string email, ApiToken token);
    Task<HttpQueryResponse<ApiToken>> GetGuestTokenAsync(string email, bool force = false);
    Task<HttpQueryResponse> CreateUserAsync(string email, string password, UserProfile input);
    /// <summary>
    /// Only the address may be null here; the email, name and phone arguments are non-nullable.
    /// </summary>
    Task<HttpQueryResponse<UserProfile>> UpdateUserNamePhoneAddressAsync(string email, string firstName, string lastName, string phoneNumber, UserProfileAddress? address);
    Task<HttpQueryResponse<UserProfile>> UpdateUserProfileAsync(UserProfile userProfile);
    Task<HttpQueryResponse<IEnumerable<PasswordPolicyRegex>>> GetPasswordPolicyRegexesAsync();
    Task<HttpQueryResponse<bool>> CheckIfUsernameExistAsync(string username);
    Task<HttpQueryResponse> SendForgotPasswordRequestAsync(string email, PasswordRecoverySettings settings);
    Task<HttpQueryResponse> SendCustomerOptInAsync(string email, string postalCode, string stateProvince);
    Task<HttpQueryResponse<ApiToken>> GetApiCustomerTokenAsync(string email, string password, int expirationTimeInMin);
}
