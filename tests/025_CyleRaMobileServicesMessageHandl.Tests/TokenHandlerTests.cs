/*
 * Drives the two token message handlers through Refit clients against a locally started API host.
 * The first test chains the app's handler in front of a recorder that logs each outgoing request's
 * headers. It hands out a stale token and then a good one, and checks that the request is sent
 * twice. The second test uses the guest handler, which replaces the guest-e-mail marker with the
 * guest's token. It then inspects the refused request carried by the ApiException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Cylera.Mobile.Services.Authentication.Models;
using Cylera.Mobile.Services.Common.Providers;
using CyleRa.Mobile.Models.DataContracts;
using CyleRa.Mobile.Services.AuthenticationServiceRefit;
using CyleRa.Mobile.Services.MessageHandler.Refit;
using CyleRaApi;
using Refit;

public class TokenHandlerTests
{
    /// <summary>
    /// A call of the kind the app makes for a guest checking out.
    /// </summary>
    public interface IGuestCall
    {
        /// <summary>
        /// The route puts the customer's e-mail in the path, and the guest e-mail parameter is
        /// marked as a header rather than a query value.
        /// </summary>
        [Get("/rest/customers/{email}")]
        [CustomerTokenHeader]
        Task<CustomerProfileResponse> GetCustomerAsync(string email, [GuestEmailHeader] string guestEmail);
    }

    private sealed class Settings : IChannelIdProvider, ICyleRaEmailOptInAccessTokenProvider
    {
        public string ChannelId => "21400";
        public string AccessToken { get; set; }
    }

    /// <summary>
    /// The app's 025 handler: the first token it hands out is one the server no longer accepts.
    /// </summary>
    private sealed class AppTokenHandler : BaseGnTokenMessageHandler
    {
        public readonly List<string> Sent = new();
        /// <summary>
        /// Each user-token fetch dequeues the next token, so the first request gets the stale one
        /// and a resend gets the fresh one. A third fetch would throw on the empty queue.
        /// </summary>
        public Queue<string> Tokens;

        public AppTokenHandler(HttpMessageHandler inner) : base(inner) { }
        protected override void OnExceptionLog(Exception ex, string methodName, params (string, string)[] extras) { }
        protected override Task<string> FetchUserApiTokenAsync() => Task.FromResult(Tokens.Dequeue());
        /// <summary>
        /// Guests get no token here; IsUserAuthenticatedAsync below always says true, so the
        /// handler takes the user path.
        /// </summary>
        protected override Task<string> FetchGuestApiTokenAsync(string guestEmail) => Task.FromResult<string>(null);
        protected override Task<bool> IsUserAuthenticatedAsync() => Task.FromResult(true);
    }

    private sealed class Recorder : DelegatingHandler
    {
        public readonly List<string> Sent = new();
        /// <summary>
        /// The recorder passes every request on to a real HttpClientHandler, so the calls reach the
        /// API host.
        /// </summary>
        public Recorder() : base(new HttpClientHandler()) { }

        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            // Accept and AdvancedErrorCodes are left out, so a request carrying only those headers
            // records an empty string.
            Sent.Add(string.Join(";", request.Headers.Where(h => h.Key != "Accept" && h.Key != "AdvancedErrorCodes").Select(h => h.Key + "=" + string.Join(",", h.Value))));
            return base.SendAsync(request, cancellationToken);
        }
    }

    /// <summary>
    /// The 013 handler for a guest: nobody is signed in, so the guest e-mail's token is fetched.
    /// </summary>
    private sealed class GuestTokenHandler : BaseGnCustomerTokenMessageHandler
    {
        /// <summary>
        /// Must be set before the first guest call, because the guest token is fetched from the API
        /// through it.
        /// </summary>
        public AuthenticationApiProvider Provider;
        protected override Task<string> FetchUserApiToken() => Task.FromResult<string>(null);
        protected override async Task<string> FetchGuestApiToken(string guestEmail) => (await Provider.GetGuestTokenAsync(guestEmail)).Result.Value;
        /// <summary>
        /// Reporting that nobody is signed in makes the handler take the guest path.
        /// </summary>
        protected override Task<bool> IsUserAuthenticatedAsync() => Task.FromResult(false);
        protected override void LogException(Exception ex) { }
    }

    private static async Task<(Microsoft.AspNetCore.Builder.WebApplication, string, AuthenticationApiProvider)> StartAsync()
    {
        // Port 0 lets the OS choose a free port; stopping the listener releases it for the host.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var url = $"http://127.0.0.1:{((IPEndPoint)listener.LocalEndpoint).Port}";
        listener.Stop();
        var api = CyleRaApiHost.Build(url);
        await api.StartAsync();
        var client = new HttpClient { BaseAddress = new Uri(url) };
        // Both settings instances supply the fixed channel id and the opt-in access token.
        var provider = new AuthenticationApiProvider(RestService.For<ICyleRaAuthenticationApiRefit>(client), RestService.For<ICyleRaEmailOptInApiRefit>(client), new Settings(), new Settings());
        return (api, url, provider);
    }

    [Fact]
    public async Task L12_CustomerTokenCallCarriesTheUsersTokenAndResendsOnceOnARenewalFault()
    {
        var (api, url, provider) = await StartAsync();
        // Disposes the host when the test ends, after every assertion has run.
        await using var _ = api;
        Assert.True((await provider.CreateUserAsync("ann@example.com", "Secret123", new UserProfile { FirstName = "Ann", LastName = "Lee" })).Success);
        var token = (await provider.GetNewUserTokenAsync("ann@example.com", "Secret123")).Result.Value;
        var recorder = new Recorder();
        // Requests flow AppTokenHandler, then Recorder, then HttpClientHandler, so the recorder
        // sees each attempt with the header the token handler set.
        var handler = new AppTokenHandler(recorder) { Tokens = new Queue<string>(new[] { "expired-token", token }) };
        var refit = RestService.For<ICyleRaAuthenticationApiRefit>(new HttpClient(handler) { BaseAddress = new Uri(url) });

        var profile = await refit.GetCustomerAsync("ann@example.com", null);

        Assert.Equal("Lee", profile.LastName);
        // There are exactly two attempts. The stale token is refused, the handler fetches the next
        // token and resends once, and that second answer is the one returned.
        Assert.Equal(new[] { "CustomerToken=expired-token", "CustomerToken=" + token }, recorder.Sent);
        await refit.GetCustomerUserInfoByEmailAsync("x@example.com");
        // This call sends no customer-token header, so its recorded line is empty.
        Assert.Equal("", recorder.Sent.Last());
    }

    [Fact]
    public async Task L12_GuestEmailCallCarriesTheGuestsTokenInsteadOfTheEmail()
    {
        var (api, url, provider) = await StartAsync();
        await using var _ = api;
        var handler = new GuestTokenHandler { Provider = provider };
        var guestCall = RestService.For<IGuestCall>(new HttpClient(handler) { BaseAddress = new Uri(url) });

        // A guest token opens no customer's account, so the call is refused; the request shows what was sent.
        var refused = await Assert.ThrowsAsync<ApiException>(() => guestCall.GetCustomerAsync("ann@example.com", "guest@example.com"));

        var sent = refused.RequestMessage;
        Assert.Equal(HttpStatusCode.Forbidden, refused.StatusCode);
        // The guest e-mail was not put in the query string.
        Assert.DoesNotContain("guest", sent.RequestUri.Query);
        // Both marker headers were stripped before sending.
        Assert.False(sent.Headers.Contains(TokenHeaderConst.GuestEmailHeader) || sent.Headers.Contains(TokenHeaderConst.CustomerTokenHeader));
        var guestToken = sent.Headers.GetValues(TokenHeaderConst.CustomerToken).Single();
        // The token that was actually sent belongs to the guest e-mail, not to the customer named
        // in the path.
        Assert.True((await provider.ValidateUserTokenAsync("guest@example.com", new ApiToken { Value = guestToken })).Result);
    }
}
