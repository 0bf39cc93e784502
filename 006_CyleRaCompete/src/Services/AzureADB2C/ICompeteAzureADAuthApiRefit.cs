/*
 * Declares the Refit client for the Azure AD B2C token endpoint, for sign-in and for token
 * refresh; Refit builds each request from the method's attributes.
 */
using System.Threading.Tasks;
using Refit;

namespace CyleRa.Compete.Services.AzureADB2C
{
    /// <summary>
    /// Azure AD B2C token endpoint: the resource owner password grant and its refresh, both sent
    /// as form fields.
    /// </summary>
    public interface ICompeteAzureADAuthApiRefit
    {
        /// <summary>
        /// The AliasAs names are the OAuth2 field names the endpoint reads, so renaming a parameter
        /// does not change the request.
        /// </summary>
        [Post("/oauth2/v2.0/token")]
        Task<AzureAccessToken> GetMELRONIXCustomerTokenAsync(
            [AliasAs("username")] string username,
            [AliasAs("password")] string password,
            [AliasAs("grant_type")] string grantType,
            [AliasAs("scope")] string scope,
            [AliasAs("client_id")] string clientId,
            [AliasAs("response_type")] string responseType);

        /// <summary>
        /// Same path as sign-in; under OAuth2 the endpoint tells the two calls apart by the
        /// grant_type value the caller passes.
        /// </summary>
        [Post("/oauth2/v2.0/token")]
        Task<AzureRefreshAccessToken> RefreshMELRONIXCustomerTokenAsync(
            [AliasAs("grant_type")] string grantType,
            [AliasAs("response_type")] string responseType,
            [AliasAs("client_id")] string clientId,
            [AliasAs("resource")] string resource,
            [AliasAs("refresh_token")] string refreshToken);
    }
}
