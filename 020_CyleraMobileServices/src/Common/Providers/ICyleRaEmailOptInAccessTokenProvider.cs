namespace Cylera.Mobile.Services.Common.Providers
{
    /// <summary>
    /// Access token sent with the e-mail opt-in form.
    /// </summary>
    public interface ICyleRaEmailOptInAccessTokenProvider
    {
        string AccessToken { get; set; }
    }
}
