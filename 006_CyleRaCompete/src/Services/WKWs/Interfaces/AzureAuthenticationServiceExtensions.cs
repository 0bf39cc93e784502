/*
 * Counts a user as signed in when the service returns a non-null account.
 */
using System;
using System.Threading.Tasks;

namespace CyleRa.Compete.Services.WKWs.Interfaces
{
    public static class AzureAuthenticationServiceExtensions
    {
        public static async Task<bool> IsAuthenticated(this IAzureAuthenticationService azureAuthService)
        {
            try
            {
                // With a null service the conditional call gives a null task, and awaiting it
                // throws, so the catch returns false.
                var account = await azureAuthService?.GetAccountAsync();
                return account != null;
            }
            catch
            {
                return false;
            }
        }
    }
}
