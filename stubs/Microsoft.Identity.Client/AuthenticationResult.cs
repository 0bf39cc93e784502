// Stands in for MSAL's AuthenticationResult: the tokens of one sign-in and the account they belong to.
using System;

namespace Microsoft.Identity.Client
{
    public class AuthenticationResult
    {
        internal AuthenticationResult(string accessToken, string idToken, IAccount account, DateTimeOffset expiresOn)
        {
            AccessToken = accessToken;
            IdToken = idToken;
            Account = account;
            ExpiresOn = expiresOn;
        }

        public string AccessToken { get; }

        public string IdToken { get; }

        public IAccount Account { get; }

        internal DateTimeOffset ExpiresOn { get; }
    }
}
