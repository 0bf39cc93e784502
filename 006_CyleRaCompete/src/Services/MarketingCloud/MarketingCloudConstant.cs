/*
 * Holds the marketing-cloud service identifier key and value, plus the connection settings.
 */
namespace CyleRa.Compete.Services.MarketingCloud
{
    public static class MarketingCloudConstant
    {
        public const string ServiceIdKey = "_sid";
        public const string ServiceIdValue = "SFMC";

        /// <summary>
        /// Unlike the two constants above, these are mutable static fields and can be reassigned at
        /// runtime.
        /// </summary>
        public static string ServerUrl = "https://marketingcloud.example/";
        public static string Mid = "YOUR_MARKETING_CLOUD_MID";
        public static string FcmSenderId = "YOUR_FCM_SENDER_ID";
        public static string AppId = "YOUR_MARKETING_CLOUD_APP_ID";
        public static string AccessToken = "YOUR_MARKETING_CLOUD_ACCESS_TOKEN";
    }
}
