/*
 * Settings an Azure B2C client needs: client id, authority, sign-in flow, redirect URI, scopes and
 * iOS keychain group.
 */
namespace CyleRa.Compete.Services.WKWs.Interfaces
{
    public interface IAzureClientConfiguration
    {
        string ClientId { get; }
        string B2CAuthority { get; }
        string B2CSignInFlow { get; }
        string RedirectUri { get; }
        string[] Scopes { get; }
        string IosKeychainSecurityGroup { get; }
    }
}
