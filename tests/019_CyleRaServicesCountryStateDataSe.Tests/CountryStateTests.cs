/*
 * Runs the country/state data service against a locally started API host and records each callback
 * from the picker as one line. The lines are read back with a timeout. The test checks the country
 * order, one state fetch per country, and that states already fetched are still served after the
 * host is gone. It also checks that a new fetch then fails through the error callback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Channels;
using System.Threading.Tasks;
using CyleRa.Mobile.GeoData.Model;
using CyleRa.Mobile.GeoData.Service;
using CyleRa.Mobile.GeoData.Service.Interfaces;
using CyleRa.Services.CountryStateDataService;
using CyleRaApi;

public class CountryStateTests
{
    /// <summary>
    /// The picker screen: what it received, one line per callback.
    /// </summary>
    private sealed class Picker : ICountryStateDataHandler
    {
        /// <summary>
        /// The channel is unbounded, so TryWrite inside a callback never waits on the reader.
        /// </summary>
        private readonly Channel<string> shown = Channel.CreateUnbounded<string>();
        /// <summary>
        /// Throws TimeoutException when no line arrives within 20 seconds, so a missing callback
        /// fails the test instead of hanging it.
        /// </summary>
        public Task<string> NextAsync() => shown.Reader.ReadAsync().AsTask().WaitAsync(TimeSpan.FromSeconds(20));
        public void OnCountryDataReceived(IList<Country> countryList, IDictionary<string, Country> countryMap) =>
            shown.Writer.TryWrite(string.Join(",", countryList.Take(4).Select(c => c.Code)) + $" ({countryMap.Count})");
        public void OnStateProvinceDataReceivedForCountry(string countryCode, IList<StateProvince> stateProvinceList) =>
            shown.Writer.TryWrite($"{countryCode}: {stateProvinceList.Count} {stateProvinceList.FirstOrDefault()?.Name}");
        public void OnCountryDataError(Exception error) => shown.Writer.TryWrite("error");
        public void OnStateProvinceDataError(Exception error) => shown.Writer.TryWrite("error");
    }

    /// <summary>
    /// The service as the picker screen asks it: a country's states once the fetch before has ended, as a golfer
    /// picks the next country only after the last one's states are shown (a call during a fetch is dropped).
    /// </summary>
    private sealed class Data(ICountryStateDataHandler handler, ILocationLookupService lookup) : CountryStateDataService(handler, lookup)
    {
        public void StatesOf(string countryCode)
        {
            // SpinUntil gives up after 20 seconds, and GetStateData is called anyway.
            SpinWait.SpinUntil(() => !isFetchingStateData, TimeSpan.FromSeconds(20));
            GetStateData(countryCode);
        }
    }

    [Fact]
    public async Task L8_CountriesFirstThenByNameAndStatesCachedPerCountry()
    {
        // Binding to port 0 gets a free port from the OS; stopping the listener releases it so the
        // API host can bind the same port.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var url = $"http://127.0.0.1:{((IPEndPoint)listener.LocalEndpoint).Port}";
        listener.Stop();
        var api = CyleRaApiHost.Build(url);
        await api.StartAsync();
        var lookup = new CyleRaLocationLookupServiceProvider().GetService(new HttpClient { BaseAddress = new Uri(url) });
        var picker = new Picker();
        var data = new Data(picker, lookup) { FirstCountries = new[] { "US", "ENG" } };

        data.GetCountryData();
        // The FirstCountries entries come first and the rest follow by name; the 14 is the size of
        // the code map.
        Assert.Equal("US,ENG,AU,CA (14)", await picker.NextAsync());
        data.StatesOf("US");
        Assert.Equal("US: 51 Alabama", await picker.NextAsync());
        data.StatesOf("DE");
        // A country with no states gives a count of 0 and, since FirstOrDefault returns null, an
        // empty name.
        Assert.Equal("DE: 0 ", await picker.NextAsync());

        await api.DisposeAsync();
        data.StatesOf("US");
        // The host is gone, yet the US states still come back, so they came from the service's
        // per-country cache.
        Assert.Equal("US: 51 Alabama", await picker.NextAsync());
        data.StatesOf("CA");
        // Canada was never fetched, so this fetch needs the host and ends in the error callback.
        Assert.Equal("error", await picker.NextAsync());
    }
}
