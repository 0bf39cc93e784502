/*
 * Central settings for the compete backend and Azure AD B2C sign-in through MSAL. Authority and
 * redirect URLs are built from the tenant, policy and scheme constants.
 */
namespace CyleRa.Compete.Services.WKWs
{
    public static class Constants
    {
        public const string ServiceUri = @"https://compete-service.example";

        public const string IosKeychainGroups = "com.cylera.compete";

        public const string TenantName = "yourtenant";
        public const string TenantId = "yourtenant.onmicrosoft.com";
        public const string ClientId = "00000000-0000-0000-0000-000000000000";

        public const string DataScheme = "msal00000000-0000-0000-0000-000000000000";

        public const string PolicySignIn = "B2C_1_GC_APP_SignIn";
        public const string PolicyPasswordReset = "B2C_1_GC_APP_ResetPassword";

        static string AuthorityBase => $"https://{TenantName}.b2clogin.com/tfp/{TenantId}/";
        public static string AuthoritySignIn => AuthorityBase + PolicySignIn;
        public static string AuthorityPasswordReset => AuthorityBase + PolicyPasswordReset;

        /// <summary>
        /// Combines the custom scheme with the host "auth", so the result is the scheme followed by
        /// ://auth.
        /// </summary>
        public static string RedirectUri => $"{DataScheme}://auth";

        public static string WebSignInUrl =>
            $"https://{TenantName}.b2clogin.com/{TenantId}/b2c_1_gc_signin";

        /// <summary>
        /// A static field rather than a const, so the array and its elements can be replaced or
        /// changed at runtime. offline_access asks for a refresh token.
        /// </summary>
        public static string[] Scopes = new string[] { "openid", "offline_access", "https://yourtenant.onmicrosoft.com/gc/read_write" };
    }
}
