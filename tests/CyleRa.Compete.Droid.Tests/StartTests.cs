/*
 * Starts the API host on a free loopback port, points the program at it through environment
 * variables, and runs the Android head with scripted input that taps the Stats tab and quits. It
 * then checks the exit code and what the captured screen text shows. Finally it reads the service
 * container out of Locator and resolves every registration, so that a broken registration fails
 * the test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading.Tasks;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.Droid;
using CyleRaApi;
using Unity;

public class StartTests
{
    [Fact]
    public async Task START_TheProgramStartsOnTheHostShowsTheTabsAndQuits()
    {
        // Binding to port 0 lets the OS pick a free port, which is released again so the API host
        // can bind it.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var url = $"http://127.0.0.1:{((IPEndPoint)listener.LocalEndpoint).Port}";
        listener.Stop();
        await using var api = CyleRaApiHost.Build(url);
        await api.StartAsync();
        // The screen tests' backend and cache, where they started first, come back once this run is over; where they start
        // after it, they take this address up, which the program's services keep.
        var (apiBefore, cacheBefore) = (Environment.GetEnvironmentVariable("CYLERA_API_BASE_URL"), Environment.GetEnvironmentVariable("CYLERA_CACHE_DIR"));
        Environment.SetEnvironmentVariable("CYLERA_API_BASE_URL", url + "/");
        // A fresh cache folder per run keeps earlier cached data out of this run.
        Environment.SetEnvironmentVariable("CYLERA_CACHE_DIR", Path.Combine(Path.GetTempPath(), "cylera-start-" + Guid.NewGuid().ToString("N")));

        var screen = new StringWriter();
        int exitCode;
        try
        {
            // Each input line is one command, so the Stats tab is tapped before quit; everything
            // drawn goes to screen.
            exitCode = Android.Host.AndroidHost.Run(typeof(MainApplication).Assembly.Location, new StringReader("tap tab_stats\nquit\n"), screen);
        }
        finally
        {
            if (apiBefore != null)
            {
                Environment.SetEnvironmentVariable("CYLERA_API_BASE_URL", apiBefore);
                Environment.SetEnvironmentVariable("CYLERA_CACHE_DIR", cacheBefore);
            }
        }

        Assert.Equal(0, exitCode);
        var shown = screen.ToString();
        foreach (var tab in new[] { "tab_competitions \"Competitions\"", "tab_invites \"Invites\"", "tab_play \"Play\"", "tab_stats \"Stats\"", "tab_account \"Account\"" })
        {
            Assert.Contains(tab, shown);
        }

        // The Play tab opens first; the tapped Stats tab takes its place.
        Assert.Contains("main_screen_title \"Play\"", shown);
        Assert.Contains("main_screen_title \"Statistics and Scoring\"", shown);

        // Every registration the core and the head made resolves.
        var container = (IUnityContainer)typeof(Locator).GetField("container", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        var failures = new List<string>();
        // Open generic definitions are skipped because they cannot be resolved without type
        // arguments.
        foreach (var registration in container.Registrations.Where(r => !r.RegisteredType.IsGenericTypeDefinition))
        {
            try
            {
                Assert.NotNull(container.Resolve(registration.RegisteredType, registration.Name));
            }
            catch (Exception ex)
            {
                // The innermost exception is recorded, and the loop goes on so one failure doesn't
                // hide the others.
                failures.Add($"{registration.RegisteredType}: {ex.GetBaseException().Message}");
            }
        }

        // All failures are joined into the assertion message, one per line.
        Assert.True(failures.Count == 0, string.Join("\n", failures));
        // The device location manager must be registered, not only resolvable.
        Assert.Contains(container.Registrations, r => r.RegisteredType == typeof(CyleRa.Compete.Device.Services.Interfaces.IDeviceLocationManager));
    }
}
