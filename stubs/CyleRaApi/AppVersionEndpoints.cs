// Stand-in for the CyleRa backend's app-version configuration (read by 033's IAppVersionRefitApiProvider,
// whose base URL is the configuration itself): answers GET /app-version from a JSON file that the setting
// CYLERA_APP_VERSION_FILE names (default: Data/app-version.json next to the stand-in), read on every request.
namespace CyleRaApi
{
    public static class AppVersionEndpoints
    {
        public static void MapAppVersion(this WebApplication app)
        {
            app.MapGet("/app-version", () =>
            {
                var file = app.Configuration["CYLERA_APP_VERSION_FILE"];
                file = string.IsNullOrWhiteSpace(file) ? Path.Combine(AppContext.BaseDirectory, "Data", "app-version.json") : file;
                return File.Exists(file)
                    ? Results.Text(File.ReadAllText(file), "application/json")
                    : Results.NotFound();
            });
        }
    }
}
