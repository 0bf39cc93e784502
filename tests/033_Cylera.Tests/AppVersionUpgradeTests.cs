/*
 * Runs the app-version upgrade service against a locally hosted API whose configuration is read
 * from a file, and counts HTTP calls to show what the service caches. Before building the host,
 * the test points the cache directory and the version file at a new temp directory through
 * environment variables. With no file written, the first check fails. Writing the file makes later
 * checks work, each judged by the installed version it is given. The cache wrapper releases a
 * semaphore after each flush, so the test can wait for flushes that run unawaited before reading
 * state that depends on them.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Cylera.Mobile.Force.Upgrade.Model;
using Cylera.Mobile.Force.Upgrade.Provider;
using Cylera.Mobile.Force.Upgrade.Provider.Cache;
using CyleRaApi;
using Provider;
using Refit;

public class AppVersionUpgradeTests
{
    /// <summary>
    /// Counts every request that reaches the network, so the test can tell a fetch from a cache
    /// hit; Interlocked keeps the count exact if requests overlap.
    /// </summary>
    private class CountingHandler : DelegatingHandler
    {
        public int Calls;

        public CountingHandler() : base(new HttpClientHandler())
        {
        }

        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            Interlocked.Increment(ref Calls);
            return base.SendAsync(request, cancellationToken);
        }
    }

    /// <summary>
    /// 3.0.0 is the minimum and 3.2.0 the current version, so 2.9.0 is forced, 3.1.0 is offered the
    /// optional update and 3.2.0 gets nothing.
    /// </summary>
    private const string Config = "{\"currentVersion\":\"3.2.0\",\"minRequiredVersion\":\"3.0.0\",\"forceUpgrade\":false,"
        + "\"forcedUpgradeMessageTitle\":\"Update required\",\"forcedUpgradeMessage\":\"Unsupported version\","
        + "\"forcedUpgradeAcceptButtonTitle\":\"Update\",\"forcedUpgradeCancelButtonTitle\":\"Later\","
        + "\"upgradeMessageTitle\":\"Update available\",\"versionUpgradeMessage\":\"New features\",\"versionUpgradeHoursDelay\":24}";

    /// <summary>
    /// The real cache service, signalling each flush: the ignore choice and Reset() end with one and run unawaited.
    /// </summary>
    private class FlushSignallingCache : ICacheService
    {
        private readonly AkavacheCacheService inner = new AkavacheCacheService();
        /// <summary>
        /// Starts at zero, so each WaitAsync returns true only after one more flush has finished; a
        /// wait that runs out returns false and fails its assert.
        /// </summary>
        public readonly SemaphoreSlim Flushed = new SemaphoreSlim(0);

        public Task<T> GetOrFetchObjectAsync<T>(string key, Func<Task<T>> fetch, CacheLocation location, DateTimeOffset? expiry = null) => inner.GetOrFetchObjectAsync(key, fetch, location, expiry);
        public Task<T> GetObjectAsync<T>(string key, CacheLocation location) => inner.GetObjectAsync<T>(key, location);
        public IObservable<T> GetOrCreateObject<T>(string key, Func<T> create, CacheLocation location, DateTimeOffset? expiry = null) => inner.GetOrCreateObject(key, create, location, expiry);
        public Task InsertObject<T>(string key, T value, CacheLocation location, DateTimeOffset? expiry = null) => inner.InsertObject(key, value, location, expiry);
        public Task InvalidateAsync(string key, CacheLocation location) => inner.InvalidateAsync(key, location);
        public Task InvalidateObjectAsync<T>(string key, CacheLocation location) => inner.InvalidateObjectAsync<T>(key, location);
        /// <summary>
        /// Releases only after the inner flush completes; if that flush throws, nothing is released
        /// and the waiting test times out.
        /// </summary>
        public async Task FlushAsync(CacheLocation location)
        {
            await inner.FlushAsync(location);
            Flushed.Release();
        }
    }

    // L10: below the minimum forces; below the current version offers the optional update, which stays quiet
    // once ignored; the current version gets nothing; a failed load is not cached; Reset() fetches again.
    [Fact]
    public async Task UpgradeMessagesFollowTheServedConfiguration()
    {
        var dir = Directory.CreateTempSubdirectory("cylera-l10-").FullName;
        var file = Path.Combine(dir, "app-version.json");
        Environment.SetEnvironmentVariable("CYLERA_CACHE_DIR", dir);
        Environment.SetEnvironmentVariable("CYLERA_APP_VERSION_FILE", file);
        // Binding port 0 lets the system choose a free port; the port is read and the listener
        // stopped so the host can bind it.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        var app = CyleRaApiHost.Build($"http://127.0.0.1:{port}");
        await app.StartAsync();
        try
        {
            var handler = new CountingHandler();
            var http = new HttpClient(handler) { BaseAddress = new Uri($"http://127.0.0.1:{port}/app-version") };
            var cache = new FlushSignallingCache();
            var service = new AppVersionUpgradeService(new AppVersionApiProvider(RestService.For<IAppVersionRefitApiProvider>(http)), cache);
            Exception error = null;
            service.Error += (_, ex) => error = ex;

            // No file exists yet, so the fetch fails: the service returns null and raises Error
            // instead of throwing.
            Assert.Null(await service.CheckForVersionUpgradeAsync("2.9.0"));
            Assert.NotNull(error);

            File.WriteAllText(file, Config);
            var forced = await service.CheckForVersionUpgradeAsync("2.9.0");
            Assert.IsType<ForceUpgradeMessage>(forced);
            Assert.Equal("Unsupported version", forced.Description);
            // Two requests: the failed load was not cached, so the forced check fetched again, and
            // its result is cached from here on.
            Assert.Equal(2, handler.Calls);

            var optional = Assert.IsType<UpgradeMessage>(await service.CheckForVersionUpgradeAsync("3.1.0"));
            Assert.Equal("New features", optional.Description);
            // 3.2.0 equals the current version, so there is nothing to show, and the cached
            // configuration serves it.
            Assert.Null(await service.CheckForVersionUpgradeAsync("3.2.0"));

            // Ignoring the optional message stores the choice and flushes without awaiting, so the
            // test waits for that flush before checking.
            optional.CancelBtnAction();
            Assert.True(await cache.Flushed.WaitAsync(5000));
            Assert.Null(await service.CheckForVersionUpgradeAsync("3.1.0"));
            Assert.IsType<ForceUpgradeMessage>(await service.CheckForVersionUpgradeAsync("2.9.0"));
            // The ignore hides only the optional message; the forced one still shows, and both
            // checks were served from the cache.
            Assert.Equal(2, handler.Calls);

            // Reset flushes unawaited too; once it finishes, the next check fetches a third time
            // and the optional message shows again.
            service.Reset();
            Assert.True(await cache.Flushed.WaitAsync(5000));
            Assert.IsType<UpgradeMessage>(await service.CheckForVersionUpgradeAsync("3.1.0"));
            Assert.Equal(3, handler.Calls);
        }
        finally
        {
            // Stopped in finally so a failed assert still shuts the host down and frees its port.
            await app.StopAsync();
        }
    }
}
