using System;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading.Channels;
using System.Threading.Tasks;
using Akavache;
using Cylera.Mobile.Services.Authentication.Models;
using Cylera.Mobile.Services.AuthenticationService;
using Cylera.Mobile.Services.Common.Providers;
using CyleRa.Mobile.Services.AuthenticationServiceRefit;
using CyleRa.Mobile.Services.MessageHandler.Refit;
using CyleRaApi;
using Microsoft.AspNetCore.Builder;
using Refit;

/// <summary>
/// The sign-in module wired as the app head does it, against the backend stand-in on a free port.
/// </summary>
internal sealed class AppWiring : IAsyncDisposable
{
    public WebApplication Api { get; private set; }
    public AuthenticationApiProvider Provider { get; private set; }
    public AuthenticationService Auth { get; private set; }
    public AccountValidationApiErrorService Validation { get; private set; }

    public static async Task<AppWiring> StartAsync()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var url = $"http://127.0.0.1:{((IPEndPoint)listener.LocalEndpoint).Port}";
        listener.Stop();

        var wiring = new AppWiring { Api = CyleRaApiHost.Build(url) };
        await wiring.Api.StartAsync();
        var handler = new AppTokenHandler();
        var client = new HttpClient(handler) { BaseAddress = new Uri(url) };
        wiring.Provider = new AuthenticationApiProvider(
            RestService.For<ICyleRaAuthenticationApiRefit>(client),
            RestService.For<ICyleRaEmailOptInApiRefit>(new HttpClient { BaseAddress = new Uri(url + "/rest/customers/email-opt-ins") }),
            new AppSettings(), new AppSettings());
        wiring.Auth = new AuthenticationService(wiring.Provider, new AuthenticationCacheProvider(new InMemoryBlobCache()));
        handler.Auth = wiring.Auth;
        wiring.Validation = new AccountValidationApiErrorService(wiring.Auth);
        return wiring;
    }

    /// <summary>
    /// Creates an account straight through the API.
    /// </summary>
    public async Task CreateAccountAsync(string email, string password = "Secret123")
    {
        var created = await Provider.CreateUserAsync(email, password, new UserProfile { Username = "u" + Math.Abs(email.GetHashCode()), FirstName = "Ann", LastName = "Lee" });
        Assert.True(created.Success, created.Error?.Message);
    }

    public async ValueTask DisposeAsync() => await Api.DisposeAsync();
}

/// <summary>
/// What a screen shows, one line per view-manager callback, awaited in order.
/// </summary>
internal abstract class Screen
{
    private readonly Channel<string> shown = Channel.CreateUnbounded<string>();

    protected void Show(string what) => shown.Writer.TryWrite(what);

    public async Task<string> NextAsync() => await shown.Reader.ReadAsync().AsTask().WaitAsync(TimeSpan.FromSeconds(20));

    public void IsBusy(bool busy)
    {
    }

    public void OnError(Exception error) => Show("error: " + error.Message);

    public void OnInitialized()
    {
    }

    public void RunOnMainThread(Action action) => action();
}
