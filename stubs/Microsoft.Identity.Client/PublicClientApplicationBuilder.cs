// Stands in for MSAL's PublicClientApplicationBuilder: the client id and the B2C authority (tenant and user flow) that
// the stand-in's tokens carry. The redirect, the parent activity and the iOS keychain group only serve a device's
// sign-in page and token store, which the stand-in has none of.
using System;

namespace Microsoft.Identity.Client
{
    public sealed class PublicClientApplicationBuilder
    {
        private readonly string clientId;
        private string authority;

        private PublicClientApplicationBuilder(string clientId)
        {
            this.clientId = clientId;
        }

        public static PublicClientApplicationBuilder Create(string clientId)
        {
            return new PublicClientApplicationBuilder(clientId);
        }

        /// <summary>
        /// https://{tenant}.b2clogin.com/tfp/{tenant id}/{user flow}.
        /// </summary>
        public PublicClientApplicationBuilder WithB2CAuthority(string authorityUri)
        {
            authority = authorityUri;
            return this;
        }

        public PublicClientApplicationBuilder WithRedirectUri(string redirectUri) => this;

        public PublicClientApplicationBuilder WithParentActivityOrWindow(Func<object> parentActivityOrWindowFunc) => this;

        public PublicClientApplicationBuilder WithIosKeychainSecurityGroup(string keychainSecurityGroup) => this;

        public IPublicClientApplication Build()
        {
            return new PublicClientApplication(clientId, new Uri(authority));
        }
    }
}
