// Stands in for Microsoft.Maui.Devices.Sensors.Placemark: the address facts of a place.
namespace Microsoft.Maui.Devices.Sensors
{
    public class Placemark
    {
        public Location Location { get; set; }

        public string CountryCode { get; set; }

        public string CountryName { get; set; }

        /// <summary>
        /// The state or province.
        /// </summary>
        public string AdminArea { get; set; }

        /// <summary>
        /// The city.
        /// </summary>
        public string Locality { get; set; }

        public string PostalCode { get; set; }
    }
}
