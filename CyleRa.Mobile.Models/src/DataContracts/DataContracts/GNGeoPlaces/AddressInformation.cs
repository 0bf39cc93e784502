namespace CyleRa.Mobile.Models.DataContracts.DataContracts.GNGeoPlaces
{
    /// <summary>
    /// A place's address.
    /// </summary>
    public class AddressInformation
    {
        /// <summary>
        /// The whole address on one line, e.g. "Austin, TX, US".
        /// </summary>
        public string Formatted { get; set; }
    }
}
