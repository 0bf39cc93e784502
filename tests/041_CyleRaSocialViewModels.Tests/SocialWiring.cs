using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading.Channels;
using System.Threading.Tasks;
using Akavache;
using Cylera.Mobile.Notification.Model.Service;
using Cylera.Mobile.Notification.Service.Refit;
using Cylera.Mobile.Services.Authentication.Models;
using Cylera.Mobile.Services.AuthenticationService;
using Cylera.Mobile.Services.Common.Providers;
using Cylera.Social.Model;
using Cylera.Social.Providers.Refit;
using Cylera.Social.Services;
using Cylera.Social.Services.InvitePlay;
using CyleRa.Mobile.Services.AuthenticationServiceRefit;
using CyleRa.Mobile.Services.MessageHandler.Refit;
using CyleRaApi;
using Microsoft.AspNetCore.Builder;
using Refit;
using NotificationService = Cylera.Mobile.Notification.ViewModel.Service.NotificationService;

/// <summary>
/// The backend stand-in on a free port, and one signed-in golfer per <see cref="Golfer"/>, wired as the
/// app head does it.
/// </summary>
internal sealed class SocialWiring : IAsyncDisposable
{
    public WebApplication Api { get; private set; }
    public string Url { get; private set; }

    public static async Task<SocialWiring> StartAsync()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var url = $"http://127.0.0.1:{((IPEndPoint)listener.LocalEndpoint).Port}";
        listener.Stop();
        var wiring = new SocialWiring { Api = CyleRaApiHost.Build(url), Url = url };
        await wiring.Api.StartAsync();
        return wiring;
    }

    /// <summary>Creates an account and signs it in on its own device.</summary>
    public async Task<Golfer> GolferAsync(string first, string last)
    {
        var golfer = new Golfer(Url);
        string email = $"{first}.{last}@example.com".ToLowerInvariant();
        var created = await golfer.AuthProvider.CreateUserAsync(email, "Secret123", new UserProfile { Username = first + last, FirstName = first, LastName = last });
        Assert.True(created.Success, created.Error?.Message);
        await golfer.Auth.AuthenticateUserAsync(email, "Secret123", null);
        Assert.True(await golfer.Auth.IsAuthenticated());
        golfer.ProfileId = (await golfer.Profiles.GetSocialProfileId()).Value;
        return golfer;
    }

    public async ValueTask DisposeAsync() => await Api.DisposeAsync();

    internal sealed class Golfer : IGnUserProfileProvider, IObsceneWordListProvider, INotificationGeneralProvider
    {
        public long ProfileId;
        public readonly AuthenticationApiProvider AuthProvider;
        public readonly AuthenticationService Auth;
        public readonly SocialUserProfileApiProvider ProfileApi;
        public readonly SocialPrivacySettingsApiProvider PrivacyApi;
        public readonly SocialProfileService Profiles;
        public readonly FriendRequestService Friends;
        public readonly InvitePlayService Invites;
        public readonly SocialSearchFriendService Search;
        public readonly ObscenityFilterService Obscenity;
        public readonly Cylera.Social.Services.Notification.NotificationService Badge;
        public readonly NotificationService Feed;
        public readonly PhotoRepository Photos;

        public Golfer(string url)
        {
            var handler = new AppTokenHandler();
            var client = new HttpClient(handler) { BaseAddress = new Uri(url) };
            AuthProvider = new AuthenticationApiProvider(RestService.For<ICyleRaAuthenticationApiRefit>(client),
                RestService.For<ICyleRaEmailOptInApiRefit>(new HttpClient { BaseAddress = new Uri(url + "/rest/customers/email-opt-ins") }), new AppSettings(), new AppSettings());
            Auth = new AuthenticationService(AuthProvider, new AuthenticationCacheProvider(new InMemoryBlobCache()));
            handler.Auth = Auth;
            ProfileApi = new SocialUserProfileApiProvider(RestService.For<ISocialUserProfileApiProviderRefit>(client));
            PrivacyApi = new SocialPrivacySettingsApiProvider(RestService.For<ISocialPrivacySettingsApiProviderRefit>(client));
            var friendship = new SocialFriendshipApiProvider(RestService.For<ISocialFriendshipApiProviderRefit>(client));
            var reservations = new SocialReservationApiProvider(RestService.For<ISocialReservationApiProviderRefit>(client));
            Profiles = new SocialProfileService(ProfileApi, this);
            Friends = new FriendRequestService(friendship, ProfileApi, Profiles);
            Invites = new InvitePlayService(reservations, Profiles);
            Search = new SocialSearchFriendService(this, ProfileApi, friendship, Profiles);
            Obscenity = new ObscenityFilterService(this);
            Badge = new Cylera.Social.Services.Notification.NotificationService(Invites, Friends);
            Feed = new NotificationService(new NotificationApiProvider(RestService.For<INotificationApiProviderRefit>(client), this));
            Photos = new PhotoRepository(url);
        }

        // The head's adapters: the signed-in customer, the word list, the app's feed name.
        public async Task<string> GetGnUserIdAsync() => await Auth.IsAuthenticated() ? (await Auth.GetUserProfileAsync(false))?.Guid : null;
        public Task<IEnumerable<string>> GetObsceneWordsAsync() => Task.FromResult<IEnumerable<string>>(new[] { "darn", "heck" });
        public string AppName => "compete";
        public string GetUserImageUrl(string avatar) => Photos.GetPhotoWebUrl(avatar);
        public Task<string> GetCachedValueForKeyAsync(string key) => Task.FromResult<string>(null);
        public Task SetCachedValueForKeyAsync(string key, string content, TimeSpan? expirationTime = null) => Task.CompletedTask;
        public Task InvalidateCachedValueForKeyAsync(string key) => Task.CompletedTask;
    }
}

/// <summary>
/// What a screen shows, one line per view-manager callback, awaited in order; main-thread work runs inline.
/// </summary>
internal abstract class Screen
{
    private readonly Channel<string> shown = Channel.CreateUnbounded<string>();

    protected void Show(string what) => shown.Writer.TryWrite(what);

    public async Task<string> NextAsync() => await shown.Reader.ReadAsync().AsTask().WaitAsync(TimeSpan.FromSeconds(20));

    /// <summary>The next line that starts with prefix, skipping others.</summary>
    public async Task<string> NextAsync(string prefix)
    {
        while (true)
        {
            var line = await NextAsync();
            if (line.StartsWith(prefix)) return line;
        }
    }

    public void InvokeActionOnMainThread(Action action) => action();

    public void IsBusy(object sender, bool isBusy)
    {
    }

    public void OnError(object sender, Exception error) => Show("error: " + error.Message);

    public void OnError(object sender, string message) => Show("error: " + message);
}
