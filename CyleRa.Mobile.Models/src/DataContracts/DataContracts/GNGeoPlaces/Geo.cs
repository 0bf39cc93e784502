namespace CyleRa.Mobile.Models.DataContracts.DataContracts.GNGeoPlaces
{
    /// <summary>
    /// A place's position in degrees.
    /// </summary>
    public class Geo
    {
        public double Lat { get; set; }

        public double Lon { get; set; }
    }
}
