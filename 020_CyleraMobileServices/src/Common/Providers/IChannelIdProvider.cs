namespace Cylera.Mobile.Services.Common.Providers
{
    /// <summary>
    /// The sales channel the app identifies itself with to the account services.
    /// </summary>
    public interface IChannelIdProvider
    {
        string ChannelId { get; }
    }
}
