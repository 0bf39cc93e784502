namespace CyleRa.Mobile.Models.DataContracts
{
    /// <summary>
    /// A facility's review summary.
    /// </summary>
    public class RatingSummary
    {
        public decimal AverageRating { get; set; }
        public int RatingCount { get; set; }
    }
}
