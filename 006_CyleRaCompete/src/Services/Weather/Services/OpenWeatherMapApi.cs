using System.Runtime.Serialization;

namespace CyleRa.Compete.Services.Weather.Services
{
    /// <summary>
    /// Represents the entire OpenWeatherMap response, as defined here: http://openweathermap.org/current.
    /// Refit's required Content-Type of "application/json" doesn't match the actual "text/html; charset=utf-8",
    /// thus API was changed to xml, and {@link WeatherQueryResult} updated, accordingly.
    /// </summary>
    public static class OpenWeatherMapApi
    {
        /// <summary>
        /// The DataMember names must match the lowercase keys of the OpenWeatherMap response, or
        /// the values are left at their defaults.
        /// </summary>
        [DataContract]
        public class Response
        {
            [DataMember(Name = "main")]
            public Main Main { get; set; }

            [DataMember(Name = "wind")]
            public Wind Wind { get; set; }
        }

        [DataContract]
        public class Main
        {
            /// <summary>
            /// Temperature is float and not nullable, so a missing value deserializes as 0.
            /// </summary>
            [DataMember(Name = "temp")]
            public float Temperature { get; set; }

            [DataMember(Name = "humidity")]
            public float Humidity { get; set; }

            [DataMember(Name = "pressure")]
            public float Pressure { get; set; }

            /// <summary>
            /// Sealevel is the only nullable field, so it can be told apart from zero when the
            /// response omits it.
            /// </summary>
            [DataMember(Name = "sea_level")]
            public float? Sealevel { get; set; }
        }

        [DataContract]
        public class Wind
        {
            [DataMember(Name = "speed")]
            public float Speed { get; set; }

            /// <summary>
            /// Direction is the wind direction in degrees, read from "deg".
            /// </summary>
            [DataMember(Name = "deg")]
            public float Direction { get; set; }
        }
    }
}
