using System.Threading.Tasks;

namespace CyleRa.Compete.Services.AzureADB2C
{
    /// <summary>
    /// Azure AD B2C tokens for the MELRONIX pools sign-in; a failed request gives null.
    /// </summary>
    public interface ICompeteAzureADAuthApiProvider
    {
        /// <summary>
        /// Signs in with the golfer's user name and password (password grant).
        /// </summary>
        Task<AzureAccessToken> GetMELRONIXAccessTokenAsync(string username, string password);

        Task<AzureRefreshAccessToken> RefreshMELRONIXAccessTokenAsync(string refreshToken);
    }
}
