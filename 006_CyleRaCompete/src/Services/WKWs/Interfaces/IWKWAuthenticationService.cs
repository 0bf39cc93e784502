/*
 * Extends Azure sign-in with access token and single sign-on token retrieval and with session
 * invalidation.
 */
using System.Threading.Tasks;

namespace CyleRa.Compete.Services.WKWs.Interfaces
{
    public interface IWKWAuthenticationService : IAzureAuthenticationService
    {
        Task<string> GetAccessTokenAsync();
        Task<string> GetSingleSignOnTokenAsync();
        void InvalidateSession();
    }
}
