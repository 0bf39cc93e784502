using System.Threading.Tasks;

namespace CyleRa.Compete.Services.AzureADB2C
{
    /// <summary>
    /// Azure AD B2C access tokens per customer and e-mail, kept in a cache until they expire.
    /// </summary>
    public interface IAzureClientApplicationService
    {
        /// <summary>
        /// Signs in and caches the tokens; null when the sign-in fails.
        /// </summary>
        Task<string> GetAccessTokenAsync(string customerId, string email, string password);

        /// <summary>
        /// The cached access token, else one got with the cached refresh token; null when neither works.
        /// </summary>
        Task<string> TryGetOrRefreshSavedAccessTokenAsync(string customerId, string email);
    }
}
