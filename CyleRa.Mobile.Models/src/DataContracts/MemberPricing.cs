namespace CyleRa.Mobile.Models.DataContracts
{
    /// <summary>
    /// Member pricing offered on a tee-time rate.
    /// </summary>
    public class MemberPricing
    {
        public bool IsAvailable { get; set; }
    }
}
