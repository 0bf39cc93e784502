/*
 * Turns an absolute link into a DeepLink by handing it to a router that is filled once, in the
 * constructor, with one entry per link type. Each entry lists the path templates that select the
 * type and any placeholders that must be numeric. It can also set a builder that turns the link
 * and its path values into the screen's query. TryParseUri is the only public entry point, and the
 * private helpers read path values, falling back to null or 0 when a value is missing or does not
 * parse.
 */
using CyleRa.Compete.DeepLinking.Models;
using CyleRa.Mobile.Util.UriQuery.Model;
using CyleRa.Mobile.Util.UriQuery.Parser;

namespace CyleRa.Compete.DeepLinking.Services
{
    /// <summary>
    /// Matches a link's path (and fragment) against DeepLinkRoutes and builds the query its screen
    /// needs from the path values. Fixed routes are configured before the templated ones that
    /// share their prefix, so "/competitions/search" is not read as a search code.
    /// </summary>
    public class DeepLinkParser : IDeepLinkParser
    {
        /// <summary>
        /// Filled only by the constructor; TryParseUri reads it for every link.
        /// </summary>
        protected UriRouter<DeepLinkType> Router { get; }

        public DeepLinkParser()
        {
            Router = new UriRouter<DeepLinkType>();

            Router.Configure(DeepLinkType.CompetitionsNearby).AddRoute(DeepLinkRoutes.RouteCompetitionsNearby);
            Router.Configure(DeepLinkType.CompetitionsSearch).AddRoute(DeepLinkRoutes.RouteCompetitionsSearch);
            Router.Configure(DeepLinkType.CompetitionsCreate).AddRoute(DeepLinkRoutes.RouteCompetitionsCreate);
            // Details and leaderboard links share one builder, so both carry the search code taken
            // from the path.
            Router.Configure(DeepLinkType.CompetitionDetails)
                .AddRoute(DeepLinkRoutes.RouteCompetitionsDetails)
                .SetQueryBuilder(BuildCompetitionQuery);
            Router.Configure(DeepLinkType.CompetitionLeaderboard)
                .AddRoute(DeepLinkRoutes.RouteCompetitionsLeaderboard)
                .SetQueryBuilder(BuildCompetitionQuery);
            Router.Configure(DeepLinkType.CoursePlayLanding).AddRoute(DeepLinkRoutes.RouteCoursePlayLanding);
            Router.Configure(DeepLinkType.CoursePlayMELRONIXPools).AddRoute(DeepLinkRoutes.RouteCoursePlayMELRONIXPools);
            // GetInt still yields 0 if the id is missing or does not fit an int.
            Router.Configure(DeepLinkType.ScorecardChallenge)
                .AddRoute(DeepLinkRoutes.RouteScorecardChallenges)
                .AddConstraint("id", UriParamConstraint.Numeric)
                .SetQueryBuilder((uri, pathVars) => new ChallengesQuery.Builder(uri.AbsoluteUri).SetId(GetInt(pathVars, "id")).Build());
            // Force is true only when the path value parses as a boolean true, such as "true" or
            // "True"; a missing or other value gives false.
            Router.Configure(DeepLinkType.OutingUpdated)
                .AddRoute(DeepLinkRoutes.RouteOutingUpdated)
                .SetQueryBuilder((uri, pathVars) => new OutingsQuery.Builder(uri.AbsoluteUri)
                    .SetForce(bool.TryParse(GetValue(pathVars, "force"), out var force) && force)
                    .Build());
            // Constraints name the placeholders in their own casing, while BuildOutingRoundQuery
            // looks the same values up lowercased.
            Router.Configure(DeepLinkType.JoinOutingRound)
                .AddRoute(DeepLinkRoutes.RouteJoinOutingRound)
                .AddConstraint("outingID", UriParamConstraint.Numeric)
                .AddConstraint("outingRoundID", UriParamConstraint.Numeric)
                .SetQueryBuilder(BuildOutingRoundQuery);
            Router.Configure(DeepLinkType.PublicOutingRound)
                .AddRoute(DeepLinkRoutes.RoutePublicOutingRound)
                .AddConstraint("outingID", UriParamConstraint.Numeric)
                .AddConstraint("outingRoundID", UriParamConstraint.Numeric)
                .SetQueryBuilder(BuildOutingRoundQuery);
            Router.Configure(DeepLinkType.StatisticsView).AddRoute(DeepLinkRoutes.RouteStatistics);
            Router.Configure(DeepLinkType.RoundHistoryView).AddRoute(DeepLinkRoutes.RouteRoundHistory);
            // Either template gives an account link; no query builder is set for it.
            Router.Configure(DeepLinkType.AccountView)
                .AddRoute(DeepLinkRoutes.RouteAccount)
                .AddRoute(DeepLinkRoutes.RouteAccountAlt);
            Router.Configure(DeepLinkType.AccountSettingsView).AddRoute(DeepLinkRoutes.RouteAccountSettings);
            Router.Configure(DeepLinkType.ActivityFeedView).AddRoute(DeepLinkRoutes.RouteActivityFeed);
            Router.Configure(DeepLinkType.FriendsListView).AddRoute(DeepLinkRoutes.RouteSocialFriends);
            Router.Configure(DeepLinkType.Notifications).AddRoute(DeepLinkRoutes.RouteNotifications);
            // The id is read as a long, so values above the int range are kept; a value that does
            // not parse gives 0.
            Router.Configure(DeepLinkType.UserProfileView)
                .AddRoute(DeepLinkRoutes.RouteUserProfile)
                .AddConstraint("id", UriParamConstraint.Numeric)
                .SetQueryBuilder((uri, pathVars) => new UserProfileQuery.Builder(uri.AbsoluteUri)
                    .SetId(long.TryParse(GetValue(pathVars, "id"), out var id) ? id : 0)
                    .Build());
            Router.Configure(DeepLinkType.Invites)
                .AddRoute(DeepLinkRoutes.RouteInvitesTab)
                .AddRoute(DeepLinkRoutes.RouteInvitesTabAlt);
        }

        public bool TryParseUri(Uri uri, out DeepLink deepLink)
        {
            deepLink = null;
            // Null and relative links fail before the router is asked, and deepLink stays null on
            // every false return.
            if (uri == null || !uri.IsAbsoluteUri)
            {
                return false;
            }

            // A link that no configured route accepts returns false.
            if (!Router.TryGetMatch(uri, out var match))
            {
                return false;
            }

            deepLink = new DeepLink { Type = match.Target, Query = match.Query };
            return true;
        }

        private static UriQuery BuildCompetitionQuery(Uri uri, UriParams pathVars)
        {
            // A link without a searchcode value gives a null search code.
            return new CompetitionQuery.Builder(uri.AbsoluteUri).SetSearchCode(GetValue(pathVars, "searchcode")).Build();
        }

        private static UriQuery BuildOutingRoundQuery(Uri uri, UriParams pathVars)
        {
            // Either id that is missing or not an int becomes 0.
            return new OutingsQuery.Builder(uri.AbsoluteUri)
                .SetID(GetInt(pathVars, "outingid"))
                .SetRoundID(GetInt(pathVars, "outingroundid"))
                .Build();
        }

        /// <summary>
        /// Path values are keyed by the lowercased placeholder name.
        /// </summary>
        private static string GetValue(UriParams pathVars, string name)
        {
            return pathVars != null && pathVars.TryGetValue(name, out var value) ? value : null;
        }

        private static int GetInt(UriParams pathVars, string name)
        {
            // Missing, empty or non-numeric values all become 0, so callers cannot tell them from
            // a real 0.
            return int.TryParse(GetValue(pathVars, name), out var value) ? value : 0;
        }
    }
}
