/*
 * Builds absolute deep-link URLs for app screens by filling named placeholders in relative paths
 * and resolving the result against a fixed base URL through LinkBuilder. It also opens a URL
 * through the located deep-link service, deferred until app services report ready. The join URL is
 * built asynchronously from the current round's outing and round ids.
 */
using System;
using System.Text;
using System.Threading.Tasks;

using CyleRa.Compete.Util;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.DeepLinking.Interfaces;
using CyleRa.Compete.DeepLinking.Models;
using CyleRa.Compete.Services.ScoringEngine.Services;
using CyleRa.Mobile.Util.DeepLinks;

namespace CyleRa.Compete.DeepLinking.Util
{
    public static class DeepLinkUtil
    {
        private static string BaseUrl { get; set; } = "https://compete.fairway.example";

        /// <summary>
        /// Static initializers run in textual order, so BaseUrl is already set here; the builder
        /// keeps that value even if BaseUrl changes later.
        /// </summary>
        private static LinkBuilder LinkBuilder = new LinkBuilder(BaseUrl);

        /// <summary>
        /// Resolved from the locator on every access, not cached.
        /// </summary>
        public static IDeepLinkService DeepLinkService
            => Locator.Get<IDeepLinkService>();

        public static bool TryOpenUrl(string url)
        {
            // Deferred until services are ready and its result is ignored, so the method returns
            // true without knowing whether the link opened.
            AppServicesHelper.ContinueWhenReady(() => {
                DeepLinkService.TryOpenDeepLink(url, out var result);
            });

            return true;
        }

#pragma warning disable IDE1006
        private static string GetAbsoluteUrl(string relativeUrl)
            => LinkBuilder.GetAbsoluteUrl(relativeUrl);

        /// <summary>
        /// Each "{key}" is replaced by its value, e.g. "/competitions/{searchCode}" with searchCode
        /// "AB12" gives "/competitions/AB12"; a placeholder with no matching key stays in the path
        /// as written.
        /// </summary>
        private static string GetAbsoluteUrl(string placeholderRelativeUrl, UriParams parameters)
        {
            var builder = new StringBuilder(placeholderRelativeUrl);
            foreach (var key in parameters.Keys)
                builder.Replace($"{{{key}}}", parameters[key]);

            return GetAbsoluteUrl(builder.ToString());
        }
#pragma warning restore IDE1006

        public static string GetCompetitionsNearbyUrl()
            => GetAbsoluteUrl("/competitions");

        public static string GetCompetitionsSearchUrl()
            => GetAbsoluteUrl("/competitions/search");

        public static string GetCompetitionsCreateUrl()
            => GetAbsoluteUrl("/competitions/create");

        public static string GetCompetitionDetails(string searchCode)
            => GetAbsoluteUrl("/competitions/{searchCode}", new() {
                { "searchCode", searchCode.ToString() }
            });

        public static string GetCompetitionLeaderboard(string searchCode)
            => GetAbsoluteUrl("/competitions/{searchCode}/leaderboard", new() {
                { "searchCode", searchCode.ToString() }
            });

        public static string GetCoursePlayLandingUrl()
            => GetAbsoluteUrl("/course-play");

        public static string GetCoursePlayMELRONIXPoolsUrl()
            => GetAbsoluteUrl("/course-play/melronix-pools");

        /// <summary>
        /// bool.ToString gives "True" or "False", so that text is what goes into the path.
        /// </summary>
        public static string GetOutingUpdatedUrl(bool force)
            => GetAbsoluteUrl("/golf-outing/updated/{force}", new() {
                { "force", force.ToString() }
            });

        public static string GetNotificationsUrl()
            => GetAbsoluteUrl("/notifications");

        /// <summary>
        /// The fragment picks the invites tab within the profile page.
        /// </summary>
        public static string GetInvitesTabUrl()
            => GetAbsoluteUrl("/my/profile#tabInvites");

        public static async Task<string> GetJoinUrlAsync()
        {
            // Resolves the concrete RoundScoringService type, which ModuleLoader registers as the
            // same instance as the IRoundScoringService interface.
            var service = Locator.Get<RoundScoringService>();
            var round = await service.GetRoundGame(false);

            // Without a round, or without either id, the result is an empty string rather than a
            // URL, so callers have to check for it.
            if (round?.GolfOuting?.GolfOutingId == null ||
                round?.GolfOutingRound?.GolfOutingRoundId == null)
                return string.Empty;

            var outingID = round.GolfOuting.GolfOutingId;
            var outingRoundID = round.GolfOutingRound.GolfOutingRoundId;

            return GetAbsoluteUrl("/outing/{outingID}/join-round/{outingRoundID}", new() {
                { "outingID", outingID.ToString() },
                { "outingRoundID", outingRoundID.ToString() }
            });
        }
    }
}
