namespace CyleRa.Mobile.Models.DataContracts.DataContracts.GNGeoPlaces
{
    /// <summary>
    /// The ids a hit was found under; the app reads none of them, so none are kept.
    /// </summary>
    public class HitIds
    {
    }
}
