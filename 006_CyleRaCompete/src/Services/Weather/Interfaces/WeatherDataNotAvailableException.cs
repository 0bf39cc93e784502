/*
 * Thrown by OpenWeatherMapService when its query limit is reached.
 */
using System;

namespace CyleRa.Compete.Services.Weather.Interfaces
{
    public class WeatherDataNotAvailableException : Exception
    {
        public WeatherDataNotAvailableException()
        {
        }
    }
}
