/*
 * Checks the device head's location, reverse-geocoding, deep-link and weather services end to end.
 * Each test first evaluates ProgramStart.Api so the program's startup has run. It then either
 * resolves a registered service or calls the static location helper, and compares the result with
 * fixed expected values. The location tests request the when-in-use location permission before
 * asking for a fix. The mock-location test sets its environment variable only for the length of
 * its try block.
 */
using CyleRa.Compete.DeepLinking.Interfaces;
using CyleRa.Compete.DeepLinking.ViewModels;
using CyleRa.Compete.Device.Data.Interfaces;
using CyleRa.Compete.Device.Data.Models;
using CyleRa.Compete.Device.Services.Interfaces;
using CyleRa.Compete.Library;
using CyleRa.Compete.Navigation.ViewManagers;
using CyleRa.Compete.Services.Common;
using CyleRa.Compete.Services.Weather.Interfaces;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Devices.Sensors;
using static CyleRa.Compete.Tests.CoursePlayJobs;

namespace CyleRa.Compete.Tests
{
    /// <summary>
    /// Device, deep-link and weather jobs (D5, D6, D8; D1-D4, D6's links and D7 are screen jobs in CyleRa.Compete.Droid.Tests):
    /// location, motion and weather through the head's platform services, screens record what their view models show them.
    /// </summary>
    public class DeviceJobs
    {
        [Fact]
        public async Task D5_CurrentLocationAndItsPlace()
        {
            _ = ProgramStart.Api;
            await Permissions.RequestAsync<Permissions.LocationWhenInUse>();
            var here = await LocationManagerUtil.GetCurrentLocationAsync(GeolocationAccuracy.Best, new CancellationTokenSource());
            // The last argument is a precision, so both latitudes are rounded to four decimal
            // places before they are compared.
            Assert.Equal(40.7128, here.Latitude, 4);
            Assert.Equal("US", (await LocationManagerUtil.GetReverseGeocodingAsync(new CancellationTokenSource())).CountryCode);
            // For this coordinate pair the call finds no place and returns null rather than
            // throwing.
            Assert.Null(await LocationManagerUtil.GetReverseGeocodingAsync(0, -30));
        }

        [Fact]
        public async Task D5_MockLocationCountsAsNoLocation()
        {
            _ = ProgramStart.Api;
            await Permissions.RequestAsync<Permissions.LocationWhenInUse>();
            Environment.SetEnvironmentVariable("CYLERA_DEVICE_MOCK_LOCATION", "true");
            try
            {
                Assert.Null(await LocationManagerUtil.GetCurrentLocationAsync(GeolocationAccuracy.Best, new CancellationTokenSource()));
                Assert.Null(await LocationManagerUtil.GetReverseGeocodingAsync(new CancellationTokenSource()));
            }
            finally
            {
                // Clearing the variable in finally means a failed assertion cannot leave it set
                // for later tests in the same process.
                Environment.SetEnvironmentVariable("CYLERA_DEVICE_MOCK_LOCATION", null);
            }
        }

        [Fact]
        public void D6_ForeignHostsAndMalformedIdsAreRefused()
        {
            _ = ProgramStart.Api;
            var links = Get<IDeepLinkService>();
            Assert.False(links.TryOpenDeepLink("https://compete.elsewhere.example/competitions/FALL24", out _));
            // The host is accepted here, but the id segment is the word "twelve", and the link is
            // refused as malformed.
            Assert.False(links.TryOpenDeepLink("https://compete.fairway.example/outing/twelve/join-round/34", out _));
            // A bare path with no scheme or host is refused as well.
            Assert.False(links.TryOpenDeepLink("/competitions/FALL24", out _));
        }

        [Fact]
        public async Task D8_CurrentWeatherAtACourse()
        {
            _ = ProgramStart.Api;
            var weather = await Get<IWeatherService>().GetCurrentConditions(Coordinate.Create(43.0731, -89.3601));
            // These are exact float comparisons, so any change in how the service converts or
            // rounds its values fails them.
            Assert.Equal(58.8f, weather.Temperature);
            Assert.Equal(74f, weather.Humidity);
            Assert.Equal(14.9f, weather.WindSpeed);
            Assert.Equal(310f, weather.WindDirection);
            Assert.Equal(1011f, weather.SealevelPressure);
        }
    }
}
