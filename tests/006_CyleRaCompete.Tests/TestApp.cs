using System.Net;
using System.Net.Sockets;
using Android.App;
using CyleRa.Compete.Droid;
using CyleRaApi;

// The core's Locator is one per process, so the job tests run one at a time against one started program.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CyleRa.Compete.Tests
{
    /// <summary>
    /// Starts the backend stand-in on a free port and the program through the head's MainApplication,
    /// once for all the job tests, as the device would.
    /// </summary>
    public static class TestApp
    {
        private static readonly Lazy<string> started = new Lazy<string>(Start);

        /// <summary>
        /// The backend's base address; reading it starts the backend and the program.
        /// </summary>
        public static string ApiUrl => started.Value;

        private static string Start()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var url = $"http://127.0.0.1:{((IPEndPoint)listener.LocalEndpoint).Port}";
            listener.Stop();
            var api = CyleRaApiHost.Build(url);
            api.StartAsync().GetAwaiter().GetResult();
            Environment.SetEnvironmentVariable("CYLERA_API_BASE_URL", url + "/");
            Environment.SetEnvironmentVariable("CYLERA_CACHE_DIR", Path.Combine(Path.GetTempPath(), "cylera-tests-" + Guid.NewGuid().ToString("N")));
            var instrumentation = new Instrumentation("cylera.compete.droid", "1.0.0");
            instrumentation.CallApplicationOnCreate(instrumentation.NewApplication(typeof(MainApplication)));
            return url;
        }
    }
}
