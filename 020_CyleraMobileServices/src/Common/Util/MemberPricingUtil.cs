/*
 * Reports whether member pricing should show for a facility, a facility list item or a tee-time
 * rate, requiring both the global member-pricing switch and the item's own flag.
 */
using Cylera.Mobile.Services.Common.Resources;

namespace Cylera.Mobile.Services.Common.Util
{
    public static class MemberPricingUtil
    {
        public static bool IsMemberPricingEnabled(this CyleRa.Mobile.Models.DataContracts.FacilityDetail facilityDetail) =>
            CommonFlowResources.MemberPricing.IsEnabled
                && facilityDetail.HasMemberPricing;

        public static bool IsMemberPricingEnabled(this CyleRa.Mobile.Models.DataContracts.FacilitySummaryListItem facilitySummary) =>
            CommonFlowResources.MemberPricing.IsEnabled
                && facilitySummary.HasMemberPricing;

        /// <summary>
        /// A rate with no MemberPricing data counts as unavailable, since the null-conditional
        /// yields null and null == true is false.
        /// </summary>
        public static bool IsMemberPricingEnabled(this CyleRa.Mobile.Models.DataContracts.TeeTimeRate teeTimeRate) =>
            CommonFlowResources.MemberPricing.IsEnabled
                && (teeTimeRate.MemberPricing?.IsAvailable == true);
    }
}
