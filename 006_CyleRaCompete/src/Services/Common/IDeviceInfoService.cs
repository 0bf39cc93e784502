namespace CyleRa.Compete.Services.Common
{
    /// <summary>
    /// Facts about this installation that the platform keeps: the last push message and the
    /// push token, shown on the developer device-logs screen.
    /// </summary>
    public interface IDeviceInfoService
    {
        string LastPushMessage { get; set; }

        string SFMC_DeviceToken { get; set; }
    }
}
