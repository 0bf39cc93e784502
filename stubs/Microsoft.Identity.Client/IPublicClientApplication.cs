// Stands in for MSAL's IPublicClientApplication: the accounts signed in on this device and the token requests.
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Microsoft.Identity.Client
{
    public interface IPublicClientApplication
    {
        Task<IEnumerable<IAccount>> GetAccountsAsync();

        /// <summary>
        /// The accounts signed in through the B2C user flow <paramref name="userFlow"/>.
        /// </summary>
        Task<IEnumerable<IAccount>> GetAccountsAsync(string userFlow);

        AcquireTokenSilentParameterBuilder AcquireTokenSilent(IEnumerable<string> scopes, IAccount account);

        AcquireTokenInteractiveParameterBuilder AcquireTokenInteractive(IEnumerable<string> scopes);

        Task RemoveAsync(IAccount account);
    }
}
