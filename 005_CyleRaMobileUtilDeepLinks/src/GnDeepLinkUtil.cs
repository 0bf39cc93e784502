/*
 * Builds absolute deep-link URLs for app screens by formatting a path for each screen and passing
 * it to one shared LinkBuilder. That builder is created from GnBaseUrl on first use and then
 * cached, so GnBaseUrl must be set before any URL method runs; later changes to it are not picked
 * up.
 */
namespace CyleRa.Mobile.Util.DeepLinks
{
    public static class GnDeepLinkUtil
    {
        static LinkBuilder _linkBuilder;
        public static LinkBuilder LinkBuilder => _linkBuilder ??= new LinkBuilder(GnBaseUrl);
        public static string GetAbsoluteUrl(string relativeUrl)
        {
            return LinkBuilder.GetAbsoluteUrl(relativeUrl);
        }

        public static string GetTeeTimeSearchUrl(string searchQuery)
        {
            return GetAbsoluteUrl($"/tee-times/search#{searchQuery}");
        }

        public static string GetMyProfileUrl()
        {
            return GetAbsoluteUrl("/my/profile");
        }
        public static string GetPublicProfileUrl(string socialProfileId)
        {
            return GetAbsoluteUrl($"golfer/{socialProfileId}");
        }

        public static string GetReservationInviteUrl(string reservationId)
        {
            return GetAbsoluteUrl($"reservation-invite/{reservationId}");
        }

        public static string GetReservationUrl(string reservationId, bool isSanitizedReservation = false)
        {
            // With the flag set, id 42 gives "account/booking-history/42/details?sanitized=true";
            // without it, no query string is added.
            var reservationIdQuery = isSanitizedReservation ? "?sanitized=true" : string.Empty;
            return GetAbsoluteUrl($"account/booking-history/{reservationId}/details{reservationIdQuery}");
        }

        public static string GetRewardUrl(string rewardId)
        {
            return GetAbsoluteUrl($"account/reward-history/{rewardId}/details");
        }

        public static string GetFacilityUrl(string facilityId)
        {
            return GetAbsoluteUrl($"courses/{facilityId}");
        }

        public static string GnBaseUrl { get; set; } = "https://www.cylera.example/";
    }
}
