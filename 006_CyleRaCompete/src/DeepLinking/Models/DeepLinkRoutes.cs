/*
 * Path templates for deep link routes. Braces mark parameters such as searchCode, id, outingID and
 * force, and some paths carry a fragment after #.
 */
namespace CyleRa.Compete.DeepLinking.Models
{
    public static class DeepLinkRoutes
    {
        public const string RouteCompetitionsNearby = "/competitions";
        public const string RouteCompetitionsSearch = "/competitions/search";
        public const string RouteCompetitionsCreate = "/competitions/create";
        /// <summary>
        /// As a template this also matches /competitions/search and /competitions/create, so those
        /// literal routes overlap it.
        /// </summary>
        public const string RouteCompetitionsDetails = "/competitions/{searchCode}";
        public const string RouteCompetitionsLeaderboard = "/competitions/{searchCode}/leaderboard";
        public const string RouteCoursePlayLanding = "/course-play";
        public const string RouteCoursePlayMELRONIXPools = "/course-play/melronix-pools";
        public const string RouteScorecardChallenges = "/scoring/games-challenges/{id}";
        public const string RouteOutingUpdated = "/golf-outing/updated/{force}";

        // Join a public round
        public const string RouteJoinOutingRound = "/outing/{outingID}/join-round/{outingRoundID}";

        /// <summary>
        /// Takes the same two ids as the join route and differs only in its middle segment.
        /// </summary>
        public const string RoutePublicOutingRound = "/outing/{outingID}/public-round/{outingRoundID}";
        public const string RouteStatistics = "/stats";
        public const string RouteRoundHistory = "/round-history";
        public const string RouteAccount = "/my/profile";
        /// <summary>
        /// DeepLinkType has a single AccountView and a single Invites member, although routes come
        /// in pairs with an Alt variant.
        /// </summary>
        public const string RouteAccountAlt = "/account";
        public const string RouteAccountSettings = "/my/privacy-settings";
        /// <summary>
        /// These paths differ from RouteAccount only in the fragment, which System.Uri keeps apart
        /// from AbsolutePath.
        /// </summary>
        public const string RouteActivityFeed = "/my/profile#tabActivity";
        public const string RouteSocialFriends = "/my/profile#tabFriends";
        public const string RouteNotifications = "/notifications";
        public const string RouteUserProfile = "/golfer/{id}";

        public const string RouteInvitesTabAlt = "/invites";
        public const string RouteInvitesTab = "/my/profile#tabInvites";
    }
}
