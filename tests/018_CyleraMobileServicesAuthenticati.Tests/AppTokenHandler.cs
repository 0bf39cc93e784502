using System;
using System.Net.Http;
using System.Threading.Tasks;
using Cylera.Mobile.Services.Authentication.Models;
using Cylera.Mobile.Services.AuthenticationService;
using Cylera.Mobile.Services.Common.Providers;
using CyleRa.Mobile.Services.AuthenticationServiceRefit;
using CyleRa.Mobile.Services.MessageHandler.Refit;

// The head's channel id, opt-in token and token handler, shared by the sign-in and social test wiring.
internal sealed class AppSettings : IChannelIdProvider, ICyleRaEmailOptInAccessTokenProvider
{
    public string ChannelId => "21400";
    public string AccessToken { get; set; } = "opt-in";
}

internal sealed class AppTokenHandler : BaseGnTokenMessageHandler
{
    public IAuthenticationService Auth;

    public AppTokenHandler() : base(new HttpClientHandler())
    {
    }

    protected override void OnExceptionLog(Exception ex, string methodName, params (string, string)[] extras)
    {
    }

    protected override Task<string> FetchUserApiTokenAsync() => Auth.GetCustomerTokenAsync();
    protected override Task<string> FetchGuestApiTokenAsync(string guestEmail) => Auth.GetGuestTokenAsync(guestEmail);
    protected override Task<bool> IsUserAuthenticatedAsync() => Auth.IsAuthenticated();
}
