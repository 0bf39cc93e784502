namespace CyleRa.Mobile.Models.DataContracts.DataContracts.GNGeoPlaces
{
    /// <summary>
    /// How a hit ranked in a search: its score, the ids it was found under and whether the place is active.
    /// </summary>
    public class ContextInformation
    {
        public double Score { get; set; }

        public HitIds Ids { get; set; }

        public bool Active { get; set; }
    }
}
