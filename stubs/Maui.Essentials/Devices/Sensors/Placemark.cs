// Stands in for Microsoft.Maui.Devices.Sensors.Placemark: the address facts of a place that the code reads.
namespace Microsoft.Maui.Devices.Sensors
{
    public class Placemark
    {
        /// <summary>
        /// ISO 3166-1 alpha-2 code of the country, e.g. "US".
        /// </summary>
        public string CountryCode { get; set; }
    }
}
