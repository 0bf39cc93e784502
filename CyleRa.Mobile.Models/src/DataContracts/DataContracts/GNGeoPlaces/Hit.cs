namespace CyleRa.Mobile.Models.DataContracts.DataContracts.GNGeoPlaces
{
    /// <summary>
    /// One place found by a place search: a city, a region, a course and so on.
    /// </summary>
    public class Hit
    {
        public string Id { get; set; }

        /// <summary>
        /// The place's id in the place store, always kept as text.
        /// </summary>
        public string MongoId { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// The name with its region, e.g. "Austin, Texas".
        /// </summary>
        public string DisplayName { get; set; }

        public Geo Geo { get; set; }

        public AddressInformation AddressInformation { get; set; }

        /// <summary>
        /// The kind of place, e.g. "city" or "course".
        /// </summary>
        public string Type { get; set; }
    }
}
