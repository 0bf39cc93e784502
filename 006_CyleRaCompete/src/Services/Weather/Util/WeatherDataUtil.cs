/*
 * Formats WeatherData wind values for display, showing "—" when there is no data. Direction is
 * mapped to one of 16 compass points.
 */
using CyleRa.Compete.Services.Weather.Models;

namespace CyleRa.Compete.Services.Weather.Util
{
    public static class WeatherDataUtil
    {
        static string[] CardinalDirections = new string[16]
        {
            "N", "NNE", "NE", "ENE",
            "E", "ESE", "SE", "SSE",
            "S", "SSW", "SW", "WSW",
            "W", "WNW", "NW", "NNW"
        };

        public static string GetWindSpeedString(this WeatherData weatherData)
        {
            if (weatherData == null)
            {
                return "—";
            }

            // Rounded to a whole number, so 12.6 gives "13 mph".
            return $"{weatherData.WindSpeed:0} mph";
        }

        public static string GetWindDirectionString(this WeatherData weatherData)
        {
            if (weatherData == null)
            {
                return "—";
            }

            // Adding 360 and taking the remainder keeps directions down to -360 in range, and the
            // half-sector offset of 11.25 centres each point; 95 gives (95 + 11.25) / 22.5 = 4.72,
            // index 4 "E", and 350 gives index 16, which the modulo below wraps to "N".
            int index = (int)(((weatherData.WindDirection + 360) % 360 + (360 / 32.0)) / (360 / 16.0));

            return CardinalDirections[index % CardinalDirections.Length];
        }

    }
}
