using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Android.App;
using Cylera.Mobile.Services.Authentication.Models;
using Cylera.Mobile.Services.AuthenticationService;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.Droid;
using CyleRaApi;
using Microsoft.AspNetCore.Builder;

// The program's Locator is one per process, so the tests run one at a time against one started program.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The backend stand-in on a free port and the program started through the head's MainApplication,
/// once per test process, as the device would: the tests use the services the program registered.
/// Golfers sign up and in through the app, one at a time on this device.
/// </summary>
internal static class ProgramStart
{
    internal const string Password = "Secret123";
    private static readonly Lazy<WebApplication> Started = new Lazy<WebApplication>(Start);

    /// <summary>The backend; reading it starts the backend and the program.</summary>
    public static WebApplication Api => Started.Value;

    public static T Get<T>()
    {
        _ = Started.Value;
        return Locator.Get<T>();
    }

    public static IAuthenticationService Auth => Get<IAuthenticationService>();

    private static WebApplication Start()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var url = $"http://127.0.0.1:{((IPEndPoint)listener.LocalEndpoint).Port}";
        listener.Stop();
        var api = CyleRaApiHost.Build(url);
        api.StartAsync().GetAwaiter().GetResult();
        Environment.SetEnvironmentVariable("CYLERA_API_BASE_URL", url + "/");
        Environment.SetEnvironmentVariable("CYLERA_CACHE_DIR", Path.Combine(Path.GetTempPath(), "cylera-services-" + Guid.NewGuid().ToString("N")));
        var instrumentation = new Instrumentation("com.cylera.compete", "1.0.0");
        instrumentation.CallApplicationOnCreate(instrumentation.NewApplication(typeof(MainApplication)));
        return api;
    }

    /// <summary>A fresh e-mail address with the first name in it.</summary>
    public static string NewEmail(string first) => $"{first.ToLowerInvariant()}.{Guid.NewGuid():N}@example.com";

    /// <summary>Signs a fresh golfer up (and so in) through the app; their e-mail.</summary>
    public static async Task<string> SignUpAsync(string first, string last)
    {
        var email = NewEmail(first);
        await Auth.CreateUserAsync(email, Password, new UserProfile { Username = first + Guid.NewGuid().ToString("N").Substring(0, 8), FirstName = first, LastName = last }, null);
        Assert.True(await Auth.IsAuthenticated());
        return email;
    }

    /// <summary>Signs the golfer in through the app.</summary>
    public static async Task SignInAsync(string email)
    {
        await Auth.AuthenticateUserAsync(email, Password, null);
        Assert.Equal(email, (await Auth.GetUserProfileAsync()).EmailAddress, ignoreCase: true);
    }
}
