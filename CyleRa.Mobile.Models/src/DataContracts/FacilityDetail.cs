/*
 * Facility flags for member pricing and simulator use, plus its GolfRange.
 */
namespace CyleRa.Mobile.Models.DataContracts
{
    public class FacilityDetail
    {
        public bool HasMemberPricing { get; set; }
        public bool IsSimulator { get; set; }
        public GolfRange GolfRange { get; set; }
    }
}
