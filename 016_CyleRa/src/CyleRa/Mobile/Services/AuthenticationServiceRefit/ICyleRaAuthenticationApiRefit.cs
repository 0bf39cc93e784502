/*
 * Declares the customer account REST calls as a Refit interface, from which Refit builds an HTTP
 * client: user lookup by email or username, profile read and update, guest and customer token
 * requests, token validation, account creation, password-policy lookup and forgot-password emails.
 * Each call's route, query string and body come from its attributes and parameters.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using CyleRa.Mobile.Models.DataContracts;
using CyleRa.Mobile.Services.MessageHandler.Refit;
using Refit;

namespace CyleRa.Mobile.Services.AuthenticationServiceRefit
{
    /// <summary>
    /// Headers set on the interface are added to every request made by every method below.
    /// </summary>
    [Headers("Accept: application/json",
             "AdvancedErrorCodes: true")]
    public interface ICyleRaAuthenticationApiRefit
    {
        [Get("/rest/customers/user-info?q=email&email={customeremail}")]
        Task<UserInfo> GetCustomerUserInfoByEmailAsync(string customeremail);

        /// <summary>
        /// Refit joins the options array with pipes into one expand parameter, so { "a", "b" } is
        /// sent as expand=a|b.
        /// </summary>
        [Get("/rest/customers/{customeremail}")]
        [CustomerTokenHeaderAttribute]
        Task<CustomerProfileResponse> GetCustomerAsync(string customeremail,
            [Query(CollectionFormat.Pipes), AliasAs("expand")]string[] options);


        [Post("/rest/customers/{customeremail}")]
        [CustomerTokenHeaderAttribute]
        Task UpdateCustomerProfileAsync(string customeremail, [Body] CustomerProfileResponse profile);

        /// <summary>
        /// errorIfUserExist is optional and defaults to true; its value fills the error-if-exists
        /// query value.
        /// </summary>
        [Post("/rest/customers/{email}/guest-token?timeout={timeout}&error-if-exists={errorIfUserExist}")]
        Task<string> GetGuestTokenAsync(string email, int timeout, [Body] GuestCredentials credentials, bool errorIfUserExist = true);

        [Post("/rest/customers/{customeremail}/authentication-token?timeout={timeout}")]
        Task<string> GetCustomerTokenAsync(string customeremail, int timeout, [Body] CustomerCredentials credentials);
        
        [Post("/rest/customers/{customeremail}/authentication-token/validate")]
        Task<bool> ValidateCustomerTokenAsync(string customeremail, [Body] string token);

        [Put("/rest/customers?channelid={channelid}")]
        Task CreateNewCustomer([Body] CustomerProfileNew input, int channelid);

        [Get("/rest/lookups/password-policy/regex")]
        Task<IEnumerable<PasswordPolicyRegex>> GetPasswordPolicyRegexes();

        [Get("/rest/customers/user-info?q=username&id={username}")]
        Task<UserInfo> GetCustomerUserInfoByUserNameAsync(string username);

        [Post("/rest/customers/{customeremail}/forgot-password-emails?q=channel&channelid={channelid}")]
        Task SendForgotPasswordRequest(string customeremail, int channelid, [Body] SendForgotPasswordEmailRequest forgotPasswordRequest);

    }
}
