/*
 * Names of the HTTP headers used on CyleRa API calls, kept as compile-time constants so that every
 * caller uses the same spelling.
 */
namespace CyleRa.Compete.Services.CyleRaAPI
{
    public static class GnHttpHeaderConstant
    {
	    public const string AdvancedErrorCodesHeader = "AdvancedErrorCodes";

		public const string GnDeviceSessionIdHeader = "Compete_DeviceSessionId";

		public const string QuickLinksMetadataHeader = "Compete_QuickLinksMetadata";

		/// <summary>
		/// Some of these names carry the Compete_ prefix and some do not, so each must be matched
		/// exactly as written here.
		/// </summary>
		public const string GnApiUserNameHeader = "UserName";
		public const string GnApiPasswordHeader = "Password";
		public const string GnApiApplicationNameHeader = "ApplicationName";
		public const string GnApiPlatformHeader = "Compete_Platform";
		public const string GnApiAppVersionHeader = "Compete_Version";
	}
}
