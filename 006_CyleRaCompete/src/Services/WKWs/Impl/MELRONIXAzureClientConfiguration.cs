/*
 * Adapts the static Constants to IAzureClientConfiguration, so the authentication service reads
 * its client settings through an injectable object.
 */
using CyleRa.Compete.Services.WKWs.Interfaces;

namespace CyleRa.Compete.Services.WKWs.Impl
{
    public class MELRONIXAzureClientConfiguration : IAzureClientConfiguration
    {
        public string ClientId => Constants.ClientId;
        public string B2CAuthority => Constants.AuthoritySignIn;
        public string B2CSignInFlow => Constants.PolicySignIn;
        public string RedirectUri => Constants.RedirectUri;
        /// <summary>
        /// Returns the shared Constants.Scopes array itself, so changes made to it show here.
        /// </summary>
        public string[] Scopes => Constants.Scopes;
        public string IosKeychainSecurityGroup => Constants.IosKeychainGroups;
    }
}
