/*
 * Decides whether simulator booking applies to a facility or a rate: the global simulator switch
 * must be on, the item must be marked as a simulator, and its GolfRange must be neither NONE nor
 * MEMBERSHIP.
 */
namespace Cylera.Mobile.Services.Common.Util
{
    public static class IsSimulatorUtil
    {
        /// <summary>
        /// When the global switch is off, short-circuiting returns false without reading the item.
        /// </summary>
        public static bool IsSimulatorEnabled(this CyleRa.Mobile.Models.DataContracts.FacilityDetail facilityDetail) =>
            Resources.CommonFlowResources.IsSimulatorEnabled
                && facilityDetail.IsSimulator
                && facilityDetail.GolfRange != CyleRa.Mobile.Models.DataContracts.GolfRange.NONE
                && facilityDetail.GolfRange != CyleRa.Mobile.Models.DataContracts.GolfRange.MEMBERSHIP;

        public static bool IsSimulatorEnabled(this CyleRa.Mobile.Models.DataContracts.TeeTimeRate teeTimeRate) =>
            Resources.CommonFlowResources.IsSimulatorEnabled
                && teeTimeRate.IsSimulator
                && teeTimeRate.GolfRange != CyleRa.Mobile.Models.DataContracts.GolfRange.NONE
                && teeTimeRate.GolfRange != CyleRa.Mobile.Models.DataContracts.GolfRange.MEMBERSHIP;
    }
}
