/*
 * Deep link destinations. Unknown is zero and the rest count up implicitly, so Invites is 20.
 * Inserting a member renumbers every member after it.
 */
namespace CyleRa.Compete.DeepLinking.Models
{
    public enum DeepLinkType
    {
        Unknown = 0,
        CompetitionsNearby,
        CompetitionsSearch,
        CompetitionsCreate,
        CompetitionDetails,
        CompetitionLeaderboard,
        CoursePlayLanding,
        CoursePlayMELRONIXPools,
        ScorecardChallenge,
        OutingUpdated,
        PublicOutingRound,
        JoinOutingRound,
        StatisticsView,
        RoundHistoryView,
        AccountView,
        AccountSettingsView,
        UserProfileView,
        ActivityFeedView,
        FriendsListView,
        Notifications,
        Invites,
    }
}
