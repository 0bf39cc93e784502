// Stands in for MSAL's AcquireTokenInteractiveParameterBuilder: the B2C sign-in page, which signs the device's user in.
using System;
using System.Threading.Tasks;

namespace Microsoft.Identity.Client
{
    public sealed class AcquireTokenInteractiveParameterBuilder
    {
        private readonly Func<AuthenticationResult> execute;

        internal AcquireTokenInteractiveParameterBuilder(Func<AuthenticationResult> execute)
        {
            this.execute = execute;
        }

        public Task<AuthenticationResult> ExecuteAsync()
        {
            return Task.FromResult(execute());
        }
    }
}
