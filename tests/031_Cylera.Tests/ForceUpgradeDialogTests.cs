using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Widget;
using Cylera.Mobile.Force.Upgrade.Droid;
using Cylera.Mobile.Force.Upgrade.Provider;
using Cylera.Mobile.Force.Upgrade.Provider.Cache;
using CyleRaApi;
using Provider;
using Refit;

public class ForceUpgradeDialogTests
{
    // U13: an installed version under the served minimum gets, on resume, the update dialog that
    // neither back nor the update tap closes; the tap opens the store link.
    [Fact]
    public async Task U13_ForcedUpgradeDialogShowsOnResumeAndOpensTheStore()
    {
        var dir = Directory.CreateTempSubdirectory("cylera-u13-").FullName;
        var file = Path.Combine(dir, "app-version.json");
        File.WriteAllText(file, "{\"currentVersion\":\"3.2.0\",\"minRequiredVersion\":\"3.0.0\",\"forceUpgrade\":false,"
            + "\"directAppStoreUrl\":\"market://details?id=com.cylera.compete\",\"appStoreUrl\":\"https://play.google.com/store/apps/details?id=com.cylera.compete\","
            + "\"forcedUpgradeMessageTitle\":\"Update required\",\"forcedUpgradeMessage\":\"Unsupported version\","
            + "\"forcedUpgradeAcceptButtonTitle\":\"Update\",\"forcedUpgradeCancelButtonTitle\":\"Later\"}");
        Environment.SetEnvironmentVariable("CYLERA_CACHE_DIR", dir);
        Environment.SetEnvironmentVariable("CYLERA_APP_VERSION_FILE", file);
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var url = $"http://127.0.0.1:{((IPEndPoint)listener.LocalEndpoint).Port}";
        listener.Stop();
        await using var api = CyleRaApiHost.Build(url);
        await api.StartAsync();

        var instrumentation = new Instrumentation("com.cylera.compete", "2.9.0");
        var app = instrumentation.NewApplication(typeof(Application));
        instrumentation.CallApplicationOnCreate(app);
        var http = new HttpClient { BaseAddress = new Uri(url + "/app-version") };
        ForceUpgrade.Instance.Initialize(app, new AppVersionUpgradeService(new AppVersionApiProvider(RestService.For<IAppVersionRefitApiProvider>(http)), new AkavacheCacheService()));
        instrumentation.StartActivitySync(new Intent(app, typeof(Activity)));

        for (var i = 0; i < 200 && instrumentation.Windows.Count < 2; i++)
            await Task.Delay(50);
        var dialog = instrumentation.Windows.Last().DecorView;
        Assert.Equal("Update required", dialog.FindViewById<TextView>(Android.Resource.Id.Title).Text);
        Assert.Equal("Unsupported version", dialog.FindViewById<TextView>(Android.Resource.Id.Message).Text);
        Assert.Null(dialog.FindViewById(Android.Resource.Id.Button2));

        instrumentation.SendBackSync();
        instrumentation.RunOnMainSync(() => dialog.FindViewById<Button>(Android.Resource.Id.Button1).PerformClick());

        Assert.Equal(2, instrumentation.Windows.Count);
        Assert.Equal("market://details?id=com.cylera.compete", instrumentation.ExternalIntents.Single().Data.ToString());
    }
}
