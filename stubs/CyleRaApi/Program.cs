// Stand-in for the CyleRa backend: a small in-memory web service that answers the endpoints the app's
// Refit clients call, so the jobs run against this machine. Not the real server.
namespace CyleRaApi
{
    public static class CyleRaApiHost
    {
        /// <summary>
        /// Builds the stand-in listening on <paramref name="url"/> (for example http://127.0.0.1:5080) with every area mapped.
        /// </summary>
        public static WebApplication Build(string url)
        {
            var builder = WebApplication.CreateBuilder();
            builder.WebHost.UseUrls(url);
            builder.Logging.ClearProviders();
            var app = builder.Build();
            app.MapCustomers();
            app.MapLookups();
            app.MapAppVersion();
            app.MapSocial();
            app.MapActivityFeed();
            app.MapNotifications();
            app.MapDeviceRegistration();
            app.MapCompetitions();
            app.MapCoursePlay();
            app.MapDataRecording();
            app.MapPools();
            return app;
        }

        public static void Main(string[] args)
        {
            var port = Environment.GetEnvironmentVariable("CYLERA_API_PORT") ?? "5080";
            Build($"http://127.0.0.1:{port}").Run();
        }
    }
}
