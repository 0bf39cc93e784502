namespace Cylera.Mobile.Services.Common.MessageHandler
{
    /// <summary>
    /// Whether the device can reach the internet now.
    /// </summary>
    public interface INetworkStatusProvider
    {
        bool IsInternetConnected();
    }
}
