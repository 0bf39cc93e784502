/*
 * Holds the strings the Compete app uses for analytics: event names grouped by feature, and screen
 * names for screen tracking. Both nested classes only expose constant values, so the string, not
 * the member name, is what a caller passes on. Event names are static readonly fields and are read
 * at run time. Screen names are const, so only they can appear in switch labels or attribute
 * arguments, and they are copied into calling code at compile time, which means changing one needs
 * the callers rebuilt.
 */
namespace CyleRa.Compete.Services.Analytics
{

    /// <summary>
    /// Compete specific event and parameter names and screen names
    /// </summary>
    public static class Compete
    {
        #region Event Names
        /// <summary>
        /// Specific event names for analytics
        /// </summary>
        public static class EventName
        {
            /// <summary>
            /// Creating and joining are each split into public, private and invite-only fields, so
            /// a caller picks one of three fields per action rather than passing the competition
            /// type as a parameter.
            /// </summary>
            public static readonly string CompetitionCreatedPublic = "competition_created_public";
            public static readonly string CompetitionCreatedPrivate = "competition_created_private";
            public static readonly string CompetitionCreatedInviteOnly = "competition_created_invite_only";
            /// <summary>
            /// Competition score submission is its own value; casual rounds use the separate
            /// casual_submit_score below.
            /// </summary>
            public static readonly string ScoreSubmitted = "score_submitted";
            public static readonly string CompetitionCanceled = "competition_canceled";
            public static readonly string CompetitionCompleted = "competition_completed";
            public static readonly string CompetitionJoinedPublic = "competition_joined_public";
            public static readonly string CompetitionJoinedPrivate = "competition_joined_private";
            public static readonly string CompetitionJoinedInviteOnly = "competition_joined_invite_only";

            public static readonly string FriendRequestSent = "friend_request_sent";
            public static readonly string FriendRequestAccepted = "friend_request_accepted";
            public static readonly string FriendRequestDeclined = "friend_request_declined";

            /// <summary>
            /// Withdrawing, being removed and being disqualified are three distinct events, each
            /// its own value.
            /// </summary>
            public static readonly string WithdrawfromCompetition = "withdraw_from_competition";
            public static readonly string RemovedFromCompetition = "removed_from_competition";
            public static readonly string CompetitionParticipantDisqualified = "competition_participant_disqualified";

            /// <summary>
            /// Every casual-round value starts with casual_, which keeps them apart from the
            /// competition events above.
            /// </summary>
            public static readonly string CompetitionShare = "competition_share";
            public static readonly string CasualStartRound = "casual_start_round";
            public static readonly string CasualAddGolfers = "casual_add_golfers";
            public static readonly string CasualRemoveGolfer = "casual_remove_golfer";
            public static readonly string CasualQuickScoringModeEnabled = "casual_quick_scoring_mode_enabled";
            public static readonly string CasualExitRoundWithoutSaving = "casual_exit_round_without_saving";
            public static readonly string CasualSubmitScore = "casual_submit_score";

            /// <summary>
            /// The competition, group scoring, games and challenge invite groups share one shape,
            /// &lt;kind&gt;_invite_&lt;outcome&gt;, each with sent, accepted and declined, so a new
            /// invite kind should add all three.
            /// </summary>
            public static readonly string CompetitionInviteSent = "competition_invite_sent";
            public static readonly string CompetitionInviteDeclined = "competition_invite_declined";
            public static readonly string CompetitionInviteAccepted = "competition_invite_accepted";

            public static readonly string GroupScoringInviteSent = "group_scoring_invite_sent";
            public static readonly string GroupScoringInviteAccepted = "group_scoring_invite_accepted";
            public static readonly string GroupScoringInviteDeclined = "group_scoring_invite_declined";

            public static readonly string GamesInviteSent = "games_invite_sent";
            public static readonly string GamesInviteAccepted = "games_invite_accepted";
            public static readonly string GamesInviteDeclined = "games_invite_declined";

            public static readonly string ChallengeInviteSent = "challenge_invite_sent";
            public static readonly string ChallengeInviteAccepted = "challenge_invite_accepted";
            public static readonly string ChallengeInviteDeclined = "challenge_invite_declined";

            // Linked Handicap Settings
            public static readonly string LinkedHandicapCTAClick = "hcp_linking_cta";
            /// <summary>
            /// Handicap-linking values start with hcp_ and do not follow the field names. For
            /// example, LinkedHandicapLinkStart is hcp_linking_activate, while
            /// LinkedHandicapToggleOn is hcp_linking_activate_settings. Search by value when
            /// matching logged events.
            /// </summary>
            public static readonly string LinkedHandicapPurchaseClick = "hcp_registration_cta";
            public static readonly string LinkedHandicapLinkAttempt = "hcp_linking_attempt";
            public static readonly string LinkedHandicapLinkSuccess = "hcp_linking_success";
            public static readonly string LinkedHandicapLinkFail = "hcp_linking_failure";
            public static readonly string LinkedHandicapLinkStart = "hcp_linking_activate";
            public static readonly string LinkedHandicapToggleOn = "hcp_linking_activate_settings";
            public static readonly string LinkedHandicapToggleOff = "hcp_linking_disable_settings";
            public static readonly string LinkedHandicapHomepageOpen = "hcp_homepage_open";
            /// <summary>
            /// The post-score values keep the mixed-case postScore segment exactly as written; it
            /// is part of the string, not the field name.
            /// </summary>
            public static readonly string LinkedHandicapPostScoreSuccess = "hcp_postScore_success";
            public static readonly string LinkedHandicapPostScoreFail = "hcp_postScore_failure";
        }
        #endregion

        #region Screen Names
        /// <summary>
        /// Specific screen names for analytics
        /// </summary>
        public static class ScreenName
        {
            /// <summary>
            /// Screen names are readable titles with spaces rather than snake_case, unlike the
            /// event names.
            /// </summary>
            public const string Home = "Home";
            public const string CompetitionSearch = "Competition Search";
            public const string CompetitionDetails = "Competition Details";
            public const string GPSHome = "GPS Home";
            public const string GPSCasualSetup = "GPS Casual Setup";
            public const string GPSScoring = "GPS & Scoring";
            public const string Leaderboard = "Leaderboard";
            public const string SubmitScore = "Submit Score";
            public const string ScoreSubmissionConfirmation = "Score Submission Confirmation";
            public const string Profile = "Profile";
            /// <summary>
            /// Sub-screens use a "Parent - Child" form, so Profile - Activity, Friends and Edit all
            /// hang under the plain Profile value.
            /// </summary>
            public const string ProfileActivity = "Profile - Activity";
            public const string ProfileFriends = "Profile - Friends";
            public const string ProfileEdit = "Profile - Edit";
            public const string FindFriends = "Find Friends";
            public const string RoundHistory = "Round History";
            public const string Statistics = "Statistics";
            /// <summary>
            /// The four values that follow share the Competition Creation - prefix with this one;
            /// keep that prefix when adding another.
            /// </summary>
            public const string CompetitionCreation = "Competition Creation";
            public const string CompetitionCreationType = "Competition Creation - Type";
            public const string CompetitionCreationCourseSelection = "Competition Creation - Course Selection";
            public const string CompetitionCreationDetails = "Competition Creation - Details";
            public const string CompetitionCreationConfirm = "Competition Creation - Confirm";
            public const string MyCompetitions = "My Competitions";
            public const string Notifications = "Notifications";
            public const string Menu = "Menu";
            public const string Settings = "Settings";
            public const string EditCompetition = "Edit Competition";
            /// <summary>
            /// The handicap screens use readable titles, unlike the hcp_ event values above.
            /// </summary>
            public const string LinkedHandicapForm = "Handicap Linking Form";
            public const string LinkedHandicapHomepage = "Handicap Linking Homepage";
        }

        #endregion
    }
}
