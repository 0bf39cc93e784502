/*
 * Holds the fixed Azure AD B2C settings the app signs in with: the tenant name and ID, the client
 * ID, the sign-in and password-reset policy names, the iOS keychain group and the authority key.
 */
using CyleRa.Compete.Util;
using CyleRa.Compete.Services.Common;

namespace CyleRa.Compete.Services.AzureADB2C
{
    public static class AzureADConstants
    {
		public static readonly string TenantName = "YOUR_TENANT_NAME";
		public static readonly string TenantId = "YOUR_TENANT_NAME.onmicrosoft.com";
		public static readonly string ClientId = "YOUR_CLIENT_ID";
		public static readonly string PolicySignIn = "B2C_1_GC_APP_SignIn";
		public static readonly string PolicyPasswordReset = "B2C_1_GC_APP_ResetPassword";
		public static readonly string IosKeychainSecurityGroups = "com.cylera.compete";
		public static readonly string AuthoritySignin = "Authority";
    }
}
