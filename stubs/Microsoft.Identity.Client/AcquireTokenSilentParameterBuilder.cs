// Stands in for MSAL's AcquireTokenSilentParameterBuilder: a token from the signed-in account, refreshed on request.
using System;
using System.Threading.Tasks;

namespace Microsoft.Identity.Client
{
    public sealed class AcquireTokenSilentParameterBuilder
    {
        private readonly Func<bool, AuthenticationResult> execute;
        private bool forceRefresh;

        internal AcquireTokenSilentParameterBuilder(Func<bool, AuthenticationResult> execute)
        {
            this.execute = execute;
        }

        public AcquireTokenSilentParameterBuilder WithForceRefresh(bool forceRefresh)
        {
            this.forceRefresh = forceRefresh;
            return this;
        }

        /// <summary>
        /// Throws <see cref="MsalUiRequiredException"/> when the account is not signed in here.
        /// </summary>
        public Task<AuthenticationResult> ExecuteAsync()
        {
            return Task.FromResult(execute(forceRefresh));
        }
    }
}
