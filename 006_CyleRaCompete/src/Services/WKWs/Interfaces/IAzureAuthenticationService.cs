/*
 * Contract over Microsoft Identity Client sign-in: get the account, sign in, sign out and refresh
 * the token. It exposes the client configuration it uses.
 */
using System.Threading.Tasks;
using Microsoft.Identity.Client;

namespace CyleRa.Compete.Services.WKWs.Interfaces
{
    public interface IAzureAuthenticationService
    {
        IAzureClientConfiguration Configuration { get; }

        Task<IAccount> GetAccountAsync();
        Task<AuthenticationResult> SignInAsync();
        Task SignOutAsync();
        Task<AuthenticationResult> RefreshTokenAsync();
    }
}
