using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using CyleRa.Compete.Droid;
using static OnHost;

public class ForceUpgradeDialogTests
{
    // U13: the head's start with a minimum version above the installed one in its remote
    // configuration shows, on resume, the update dialog that neither back nor the update tap
    // closes; the tap opens the store link.
    [Fact]
    public async Task U13_ForcedMinimumVersionShowsAnUpdateDialogThatStaysAndOpensTheStore()
    {
        var settings = HeadSettings.Read();
        var appSettings = settings[HeadSettings.RemoteConfigKey]["BaseAppSettings"];
        appSettings["MinRequiredVersion"] = "3.0.0";
        var file = Path.Combine(Directory.CreateTempSubdirectory("cylera-u13-").FullName, "settings.json");
        File.WriteAllText(file, settings.ToString());
        Environment.SetEnvironmentVariable("CYLERA_HEAD_SETTINGS", file);

        var shown = await RunAsync(Until("android:button1"), "back", "tap android:button1", "quit");

        var afterBack = shown.Split("----")[^2];
        Assert.Contains($"android:title \"{appSettings["ForcedUpgradeMessageTitle"]}\"", afterBack);
        Assert.Contains($"android:message \"{appSettings["ForcedUpgradeMessage"]}\"", afterBack);
        Assert.Contains("android:button1", afterBack);
        Assert.DoesNotContain("android:button2", afterBack);
        Assert.Equal((string)appSettings["DirectAppStoreUrl"], Android.App.Instrumentation.Current.ExternalIntents.Single().Data.ToString());
    }
}
