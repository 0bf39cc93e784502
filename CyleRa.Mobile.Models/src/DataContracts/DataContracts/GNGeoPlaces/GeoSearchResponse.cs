using System.Collections.Generic;

namespace CyleRa.Mobile.Models.DataContracts.DataContracts.GNGeoPlaces
{
    /// <summary>
    /// The places matching a place search, e.g. {"hits":[...],"count":2,"responseTime":12}.
    /// </summary>
    public class GeoSearchResponse
    {
        public IList<Hit> Hits { get; set; }

        public int Count { get; set; }

        /// <summary>
        /// How long the search took on the server, in milliseconds.
        /// </summary>
        public int ResponseTime { get; set; }
    }
}
