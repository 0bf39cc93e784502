/*
 * Carries out account operations, namely e-mail and username checks, token issue and validation,
 * sign-up, profile read and update, password policy, password recovery and e-mail opt-in, by
 * calling two Refit clients and mapping their contracts to the app's models. Every public call
 * runs through one of the two Query helpers, which turn a completed await into a success response
 * and any exception into a failed one, keeping the HTTP status when Refit raised ApiException.
 * ToUserProfile, ToProfileResponse and ToAddress map the same profile and address fields in each
 * direction. The channel id and the token lifetime are read by several calls at the moment each
 * call runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Cylera.Mobile.Services.Authentication.Models;
using Cylera.Mobile.Services.Authentication.Providers;
using Cylera.Mobile.Services.Common.Models;
using Cylera.Mobile.Services.Common.Providers;
using CyleRa.Mobile.Models.DataContracts;
using Refit;
using PasswordPolicy = Cylera.Mobile.Services.Authentication.Models.PasswordPolicyRegex;

namespace CyleRa.Mobile.Services.AuthenticationServiceRefit
{
    /// <summary>
    /// <see cref="IAuthenticationApiProvider"/> over the account Refit clients. Never throws: every call
    /// returns an HttpQueryResponse carrying the error and status.
    /// </summary>
    public class AuthenticationApiProvider : IAuthenticationApiProvider
    {
        /// <summary>
        /// Lifetime, in minutes, asked for a token by <see cref="GetNewUserTokenAsync"/> and the guest token.
        /// </summary>
        public static int TokenTimeoutMinutes { get; set; } = 60;

        /// <summary>
        /// Client for customer, token and password endpoints; required by the constructor.
        /// </summary>
        protected readonly ICyleRaAuthenticationApiRefit api;
        /// <summary>
        /// Client used only for the e-mail opt-in call.
        /// </summary>
        protected readonly ICyleRaEmailOptInApiRefit optInApi;
        protected readonly IChannelIdProvider channelIdProvider;
        /// <summary>
        /// Not checked for null by the constructor; SendCustomerOptInAsync reads it with ?., so
        /// without a provider the opt-in goes out with a null access token.
        /// </summary>
        protected readonly ICyleRaEmailOptInAccessTokenProvider optInTokenProvider;

        /// <summary>
        /// Parses the provider's string id for calls that need a number: "12" gives 12, while null
        /// or "abc" gives 0 rather than throwing.
        /// </summary>
        protected int ChannelId => int.TryParse(channelIdProvider.ChannelId, out var id) ? id : 0;

        /// <summary>
        /// Throws ArgumentNullException for the first three dependencies; the opt-in token provider
        /// may be null.
        /// </summary>
        public AuthenticationApiProvider(ICyleRaAuthenticationApiRefit api, ICyleRaEmailOptInApiRefit optInApi, IChannelIdProvider channelIdProvider, ICyleRaEmailOptInAccessTokenProvider optInTokenProvider)
        {
            this.api = api ?? throw new ArgumentNullException(nameof(api));
            this.optInApi = optInApi ?? throw new ArgumentNullException(nameof(optInApi));
            this.channelIdProvider = channelIdProvider ?? throw new ArgumentNullException(nameof(channelIdProvider));
            this.optInTokenProvider = optInTokenProvider;
        }

        /// <summary>
        /// IsEmailInUse is true only when the server answers with IsRegistered true; a null answer
        /// counts as not in use.
        /// </summary>
        public Task<HttpQueryResponse<EmailStatus>> CheckEmailStatusAsync(string email) =>
            Query(async () => new EmailStatus { IsEmailInUse = (await api.GetCustomerUserInfoByEmailAsync(email))?.IsRegistered == true });

        /// <summary>
        /// Same rule as the e-mail check: a null answer or IsRegistered false gives false.
        /// </summary>
        public Task<HttpQueryResponse<bool>> CheckIfUsernameExistAsync(string username) =>
            Query(async () => (await api.GetCustomerUserInfoByUserNameAsync(username))?.IsRegistered == true);

        /// <summary>
        /// Asks for the Address expansion so the profile carries its address; a null customer gives
        /// a successful response whose Result is null.
        /// </summary>
        public Task<HttpQueryResponse<UserProfile>> GetUserAsync(string email) =>
            Query(async () => ToUserProfile(await api.GetCustomerAsync(email, new[] { "Address" })));

        /// <summary>
        /// Reads TokenTimeoutMinutes at call time, so changing it affects only tokens requested
        /// afterwards.
        /// </summary>
        public Task<HttpQueryResponse<ApiToken>> GetNewUserTokenAsync(string email, string password) =>
            GetApiCustomerTokenAsync(email, password, TokenTimeoutMinutes);

        /// <summary>
        /// The raw token string is cleaned by ToApiToken and stamped with the local time of
        /// receipt.
        /// </summary>
        public Task<HttpQueryResponse<ApiToken>> GetApiCustomerTokenAsync(string email, string password, int expirationTimeInMin) =>
            Query(async () => ToApiToken(await api.GetCustomerTokenAsync(email, expirationTimeInMin, new CustomerCredentials { Password = password })));

        /// <summary>
        /// A null token sends a null value to the server instead of failing here.
        /// </summary>
        public Task<HttpQueryResponse<bool>> ValidateUserTokenAsync(string email, ApiToken token) =>
            Query(() => api.ValidateCustomerTokenAsync(email, token?.Value));

        /// <summary>
        /// Without <paramref name="force"/> the server refuses an e-mail that belongs to a registered customer.
        /// </summary>
        public Task<HttpQueryResponse<ApiToken>> GetGuestTokenAsync(string email, bool force = false) =>
            Query(async () => ToApiToken(await api.GetGuestTokenAsync(email, TokenTimeoutMinutes, new GuestCredentials { EmailAddress = email }, !force)));

        /// <summary>
        /// With a null input only e-mail and password are filled; every other field goes as null,
        /// and the numeric ChannelId rides along.
        /// </summary>
        public Task<HttpQueryResponse> CreateUserAsync(string email, string password, UserProfile input) =>
            Query(() => api.CreateNewCustomer(new CustomerProfileNew
            {
                EmailAddress = email,
                Password = password,
                Username = input?.Username,
                FirstName = input?.FirstName,
                LastName = input?.LastName,
                Gender = input?.Gender,
                DateOfBirth = input?.DateOfBirth,
                PhoneNumber = input?.PhoneNumber,
                Address = ToAddress(input?.Address)
            }, ChannelId));

        /// <summary>
        /// Reads the stored profile first so fields this method does not take, such as username,
        /// gender and handicaps, are sent back unchanged by the full update.
        /// </summary>
        public async Task<HttpQueryResponse<UserProfile>> UpdateUserNamePhoneAddressAsync(string email, string firstName, string lastName, string phoneNumber, UserProfileAddress address)
        {
            var current = await GetUserAsync(email);
            if (!current.Success)
            {
                // A failed read is passed back as it is, and no update is attempted.
                return current;
            }

            var profile = current.Result;
            profile.FirstName = firstName;
            profile.LastName = lastName;
            profile.PhoneNumber = phoneNumber;
            // A null address keeps the stored one instead of clearing it.
            profile.Address = address ?? profile.Address;
            return await UpdateUserProfileAsync(profile);
        }

        /// <summary>
        /// Sends the whole profile; the answer is the profile as the server then holds it.
        /// </summary>
        public Task<HttpQueryResponse<UserProfile>> UpdateUserProfileAsync(UserProfile userProfile) =>
            Query(async () =>
            {
                // Dereferences userProfile inside the Query lambda, so a null profile ends as a
                // failed response, not an exception.
                await api.UpdateCustomerProfileAsync(userProfile.EmailAddress, ToProfileResponse(userProfile));
                // Re-reads the profile after updating; if this read fails, the response reports
                // failure even though the update already went through.
                return ToUserProfile(await api.GetCustomerAsync(userProfile.EmailAddress, new[] { "Address" }));
            });

        /// <summary>
        /// ToList runs the mapping while still inside Query's try, so an error from it becomes a
        /// failed response instead of surfacing later during enumeration; a null answer gives a
        /// null Result.
        /// </summary>
        public Task<HttpQueryResponse<IEnumerable<PasswordPolicy>>> GetPasswordPolicyRegexesAsync() =>
            Query(async () => (await api.GetPasswordPolicyRegexes())?
                .Select(x => new PasswordPolicy(x.PolicyDescription, x.PolicyRegularExpression)).ToList().AsEnumerable());

        /// <summary>
        /// A null settings object sends all three URLs as null.
        /// </summary>
        public Task<HttpQueryResponse> SendForgotPasswordRequestAsync(string email, PasswordRecoverySettings settings) =>
            Query(() => api.SendForgotPasswordRequest(email, ChannelId, new SendForgotPasswordEmailRequest
            {
                ForgotPasswordUrl = settings?.ForgotPasswordUrl,
                ResetPasswordUrl = settings?.ResetPasswordUrl,
                LoginUrl = settings?.LoginUrl
            }));

        /// <summary>
        /// Sends the provider's raw channel id string, not the parsed ChannelId, so a non-numeric
        /// id is not turned into 0 here.
        /// </summary>
        public Task<HttpQueryResponse> SendCustomerOptInAsync(string email, string postalCode, string stateProvince) =>
            Query(() => optInApi.CreateCustomerOptIn(new CustomerEmailOptInBody
            {
                EmailAddress = email,
                PostalCode = postalCode,
                StateProvince = stateProvince,
                ChannelId = channelIdProvider.ChannelId,
                AccessToken = optInTokenProvider?.AccessToken
            }));

        /// <summary>
        /// ApiException is caught first to keep its StatusCode; any other exception, for example
        /// from the network or from mapping, gives a failed response with no status.
        /// </summary>
        protected static async Task<HttpQueryResponse<T>> Query<T>(Func<Task<T>> call)
        {
            try
            {
                return new HttpQueryResponse<T>(await call());
            }
            catch (ApiException e)
            {
                return new HttpQueryResponse<T>(e, e.StatusCode);
            }
            catch (Exception e)
            {
                return new HttpQueryResponse<T>(e);
            }
        }

        /// <summary>
        /// Same handling as the generic helper for calls that return no data; success means only
        /// that the await completed.
        /// </summary>
        protected static async Task<HttpQueryResponse> Query(Func<Task> call)
        {
            try
            {
                await call();
                return new HttpQueryResponse();
            }
            catch (ApiException e)
            {
                return new HttpQueryResponse(e, e.StatusCode);
            }
            catch (Exception e)
            {
                return new HttpQueryResponse(e);
            }
        }

        /// <summary>
        /// The token endpoints answer a JSON string; the quotes are dropped.
        /// </summary>
        protected static ApiToken ToApiToken(string token) => new ApiToken { Value = token?.Trim().Trim('"'), CreationDate = DateTime.Now };

        /// <summary>
        /// Null in gives null out; the address is copied field by field into a new object, or left
        /// null.
        /// </summary>
        protected static UserProfile ToUserProfile(CustomerProfileResponse c) => c == null ? null : new UserProfile
        {
            Guid = c.CustomerID,
            Username = c.Username,
            EmailAddress = c.EmailAddress,
            FirstName = c.FirstName,
            LastName = c.LastName,
            Gender = c.Gender,
            DateOfBirth = c.DateOfBirth,
            PhoneNumber = c.PhoneNumber,
            ManualHandicap = c.ManualHandicap,
            PrimaryHandicap = c.PrimaryHandicap,
            ManualHandicapDisplay = c.ManualHandicapDisplay,
            PrimaryHandicapDisplay = c.PrimaryHandicapDisplay,
            Address = c.Address == null ? null : new UserProfileAddress
            {
                Line1 = c.Address.Line1,
                Line2 = c.Address.Line2,
                City = c.Address.City,
                StateProvince = c.Address.StateProvince,
                StateProvinceCode = c.Address.StateProvinceCode,
                PostalCode = c.Address.PostalCode,
                Country = c.Address.Country
            }
        };

        /// <summary>
        /// Expects a non-null profile, since it reads p.Guid directly; its nested address goes
        /// through ToAddress.
        /// </summary>
        protected static CustomerProfileResponse ToProfileResponse(UserProfile p) => new CustomerProfileResponse
        {
            CustomerID = p.Guid,
            Username = p.Username,
            EmailAddress = p.EmailAddress,
            FirstName = p.FirstName,
            LastName = p.LastName,
            Gender = p.Gender,
            DateOfBirth = p.DateOfBirth,
            PhoneNumber = p.PhoneNumber,
            ManualHandicap = p.ManualHandicap,
            PrimaryHandicap = p.PrimaryHandicap,
            ManualHandicapDisplay = p.ManualHandicapDisplay,
            PrimaryHandicapDisplay = p.PrimaryHandicapDisplay,
            Address = ToAddress(p.Address)
        };

        /// <summary>
        /// Null in gives null out, so a profile without an address sends no address.
        /// </summary>
        protected static Address ToAddress(UserProfileAddress a) => a == null ? null : new Address
        {
            Line1 = a.Line1,
            Line2 = a.Line2,
            City = a.City,
            StateProvince = a.StateProvince,
            StateProvinceCode = a.StateProvinceCode,
            PostalCode = a.PostalCode,
            Country = a.Country
        };
    }
}
