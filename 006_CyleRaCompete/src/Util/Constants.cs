/*
 * Notification message keys under Constants.Notifications; each value equals its field name.
 */
namespace CyleRa.Compete.Util
{
    public static class Constants
    {
        public static class Notifications
        {
            public static string ShowNotificationsView = "ShowNotificationsView";
            public static string RefreshPushDeviceToken = "RefreshPushDeviceToken";

        }
    }
}
