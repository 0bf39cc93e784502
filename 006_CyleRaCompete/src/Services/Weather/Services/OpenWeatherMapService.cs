/*
 * Fetches current conditions for a coordinate from the OpenWeatherMap current-weather endpoint and
 * returns them as WeatherData. A cache is checked first: fresh entries are returned for 900
 * seconds, and lookups within a distance of 804 of a stored coordinate are snapped to that
 * coordinate. Only a real network query counts toward a limit of two queries within 60 seconds of
 * the last query; past that limit WeatherDataNotAvailableException is thrown. Successful results
 * are cached and advance the limit counters.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using CyleRa.Compete.Library;
using CyleRa.Compete.Services.Weather.Interfaces;
using CyleRa.Compete.Services.Weather.Models;

namespace CyleRa.Compete.Services.Weather.Services
{
    public class OpenWeatherMapService : IWeatherService
    {
        const string ApiKey = "YOUR_OPENWEATHERMAP_API_KEY";
        const string ApiUrl = "https://api.openweathermap.org/data/2.5/";
        /// <summary>
        /// Together with QueryIntervalSeconds this allows at most 2 network queries within 60
        /// seconds of the most recent query.
        /// </summary>
        const int MaxQueriesPerInterval = 2;
        const double QueryIntervalSeconds = 60;
        /// <summary>
        /// Cached readings are returned for 900 seconds (15 minutes) after their Timestamp.
        /// </summary>
        const double CachedDataExpirationSeconds = 900;

        DateTime? lastQueryDate;
        int lastQueryCount;
        /// <summary>
        /// The CYLERA_WEATHER_BASE_URL environment variable overrides ApiUrl; queries are relative
        /// paths resolved against this address.
        /// </summary>
        HttpClient httpClient = new HttpClient() { BaseAddress = new Uri(Environment.GetEnvironmentVariable("CYLERA_WEATHER_BASE_URL") ?? ApiUrl) };
        /// <summary>
        /// Keyed by the first coordinate stored in an area; later nearby coordinates are snapped to
        /// that key.
        /// </summary>
        IDictionary<Coordinate, WeatherData> coordinateDataCache;

        public OpenWeatherMapService()
        {
            this.lastQueryDate = null;
            this.coordinateDataCache = new Dictionary<Coordinate, WeatherData>();
        }

        /// <summary>
        /// Get the current weather conditions for the specified postal code, and return them.
        /// </summary>
        /// <returns></returns>
        /// <param name="postalCode">Postal code.</param>
        public Task<WeatherData> GetCurrentConditions(string postalCode)
        {
            // Postal-code lookup always throws.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Get the current weather conditions for the specified coordinate, and return them.
        /// </summary>
        /// <returns></returns>
        /// <param name="coordinate">Coordinate.</param>
        /// <remarks>OpenWeatherMap documentation: (https://openweathermap.org/current#geo)</remarks>
        public async Task<WeatherData> GetCurrentConditions(Coordinate coordinate)
        {
            // Check our cache first before querying
            if (TryGetCachedWeatherData(coordinate, out WeatherData weatherData))
            {
                return weatherData;
            }

            // Trace: the first call has no lastQueryDate, so the counter resets to 0 and the query
            // runs (count 1); a second call within 60 seconds runs (count 2); a third within 60
            // seconds throws. Once 60 seconds have passed since the last query, the counter
            // resets.
            if (lastQueryDate != null && DateTime.Now < lastQueryDate.Value.AddSeconds(QueryIntervalSeconds))
            {
                if (lastQueryCount >= MaxQueriesPerInterval)
                {
                    throw new WeatherDataNotAvailableException();
                }
            }
            else
            {
                lastQueryCount = 0;
            }

            // units=imperial makes the service return Fahrenheit and miles per hour, the units
            // WeatherData expects.
            string query = $"weather?lat={coordinate.Latitude}&lon={coordinate.Longitude}&units=imperial&appid={ApiKey}";
            var response = await httpClient.GetAsync(query);
            // A failed status throws before the cache or counters change, so a failed request does
            // not count toward the limit.
            response.EnsureSuccessStatusCode();

            string body = await response.Content.ReadAsStringAsync();
            var openWeatherMapResponse = JsonConvert.DeserializeObject<OpenWeatherMapApi.Response>(body);

            // Missing sections become 0; sea-level pressure falls back to the plain pressure value
            // when the response has none.
            weatherData = new WeatherData
            {
                Timestamp = DateTime.Now,
                Temperature = openWeatherMapResponse.Main?.Temperature ?? 0,
                Humidity = openWeatherMapResponse.Main?.Humidity ?? 0,
                WindSpeed = openWeatherMapResponse.Wind?.Speed ?? 0,
                WindDirection = openWeatherMapResponse.Wind?.Direction ?? 0,
                SealevelPressure = openWeatherMapResponse.Main?.Sealevel ?? (openWeatherMapResponse.Main?.Pressure ?? 0)
            };

            CacheWeatherData(coordinate, weatherData);

            // The window always restarts from the latest query, not from the first one in the
            // window.
            lastQueryDate = DateTime.Now;
            lastQueryCount++;

            return weatherData;
        }

        void CacheWeatherData(Coordinate coordinate, WeatherData weatherData)
        {
            // Snapping the key here ensures later lookups nearby find this entry.
            coordinate = GetNearestCoordinateInCache(coordinate);
            coordinateDataCache[coordinate] = weatherData;
        }

        bool TryGetCachedWeatherData(Coordinate coordinate, out WeatherData weatherData)
        {
            coordinate = GetNearestCoordinateInCache(coordinate);
            if (coordinateDataCache.TryGetValue(coordinate, out weatherData))
            {
                // A null stored entry makes this comparison false, so it is treated as expired and
                // removed.
                if (DateTime.Now < weatherData?.Timestamp.AddSeconds(CachedDataExpirationSeconds))
                {
                    return true;
                }

                coordinateDataCache.Remove(coordinate);
            }


            weatherData = null;
            return false;
        }

        /// <summary>
        /// Returns the first cached key, in dictionary order, whose Coordinate.GetDistance to the
        /// input is below 804, which is not necessarily the closest key; with no such key the input
        /// is returned unchanged.
        /// </summary>
        Coordinate GetNearestCoordinateInCache(Coordinate coordinate)
        {
            foreach (var cachedCoordinate in coordinateDataCache.Keys)
            {
                double distance = Coordinate.GetDistance(cachedCoordinate, coordinate);
                if (distance < 804) // 0.5
                {
                    coordinate = cachedCoordinate;
                    break;
                }
            }

            return coordinate;
        }
    }
}
