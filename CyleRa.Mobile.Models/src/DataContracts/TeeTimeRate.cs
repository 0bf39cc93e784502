/*
 * A tee-time rate with its simulator flag, GolfRange and MemberPricing details.
 */
namespace CyleRa.Mobile.Models.DataContracts
{
    public class TeeTimeRate
    {
        public bool IsSimulator { get; set; }
        public GolfRange GolfRange { get; set; }
        public MemberPricing MemberPricing { get; set; }
    }
}
