/*
 * Holds a single weather reading in fixed units: Fahrenheit, percent, hPa, miles per hour and
 * degrees from true north. OpenWeatherMapService fills it, using 0 for any value the response
 * lacks, and uses Timestamp to decide when a cached reading has expired.
 */
using System;
namespace CyleRa.Compete.Services.Weather.Models
{
    public class WeatherData
    {
        /// <summary>
        /// Gets or sets the timestamp when the weather data was queried.
        /// </summary>
        public DateTime Timestamp { get; set; }
        /// <summary>
        /// Gets or sets the humidity percent.
        /// </summary>
        public float Humidity { get; set; }
        /// <summary>
        /// Gets or sets the temperate in degrees Fahrenheit.
        /// </summary>
        public float Temperature { get; set; }
        /// <summary>
        /// Gets or sets the sealevel pressure in hPa.
        /// </summary>
        public float SealevelPressure { get; set; }
        /// <summary>
        /// Gets or sets the wind speed in miles per hour.
        /// </summary>
        public float WindSpeed { get; set; }
        /// <summary>
        /// Gets or sets the wind direction in degrees. Wind direction is degrees relative to true north.
        /// </summary>
        public float WindDirection { get; set; }
    }
}
