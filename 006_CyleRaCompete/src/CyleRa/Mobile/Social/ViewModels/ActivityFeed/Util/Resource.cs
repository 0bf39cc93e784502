/*
 * Holds the activity feed's user-facing strings as static fields, which ActivityFeedUtil and
 * ResourceUtil read. Titles and messages are plain text. The Format fields are filled by
 * string.Format with positional slots whose meaning each caller fixes: usually {0} is the other
 * member's display name, {1} the facility name and {2} the play-date text. The split-payment set
 * mirrors the play set and reuses the play titles and the removal bodies by assignment, so both
 * sets stay worded alike.
 */
namespace CyleRa.Mobile.Social.ViewModels.ActivityFeed.Util;

/// <summary>
/// The fields are mutable statics, not const. Static initializers run in textual order, so a field
/// assigned from another field must stay below its source, or it would copy null.
/// </summary>
public static class Resource
{
    public static string Error = "Something went wrong...";
    public static string PullToRefresh = "Pull to refresh your activity information.";
    public static string Close = "Close";
    public static string LogInToSeeActivity = "Log in to see your activity";
    public static string YouMustBeLoggedInToView =
        "You must be logged in to view your activity information.";
    public static string LogIn = "Log In";
    public static string Invite = "Invite";
    public static string ViewInvite = "View Invite";
    public static string Remove = "Remove";
    public static string NoRecentActivity = "You have no recent activity.";
    public static string NoMoreActivity = "You have no more activity.";
    public static string SeeMoreActivity = "See More...";

    public static string FacilityPhotoSize = "thumb";
    /// <summary>
    /// Slot {0} takes FacilityPhotoSize and slot {1} the facility id, as
    /// ResourceUtil.GetFacilityPhotoUrl combines them.
    /// </summary>
    public static string FacilityPhotoUrlFormat = "https://images.example/app/ttf/image/{0}/{1}.jpg";

    public static string RoundBookedTitle = "Round Booked";
    public static string RoundCancelledTitle = "Round Cancelled";

    /// <summary>
    /// Slot {0} is the facility name and slot {1} the play-date text from GetDateTimeTextString.
    /// </summary>
    public static string RoundBookedBodyFormat = "You booked a round at {0} on {1}";
    public static string RoundCancelledBodyFormat = "You cancelled this round at {0} on {1}.";

    public static string FriendRequestTitleSent = "Friend Request Sent";
    public static string FriendRequestTitleReceived = "Friend Request Received";
    public static string FriendRequestTitleAccepted = "Friend Request Accepted";
    public static string FriendRequestTitleDeclined = "Friend Request Declined";

    public static string FriendRequestBodySentFormat = "You sent a friend request to {0}.";
    public static string FriendRequestBodyReceivedFormat = "{0} sent you a friend request.";
    /// <summary>
    /// Slot {0} receives a name that is already possessive, so the format has no "'s" of its own:
    /// "You accepted Anne Lee's friend request."
    /// </summary>
    public static string FriendRequestBodyYouAcceptedFormat = "You accepted {0} friend request.";
    public static string FriendRequestBodyYouDeclinedFormat = "You declined {0} friend request.";
    public static string FriendRequestBodyTheyAcceptedFormat = "{0} accepted your friend request.";
    public static string FriendRequestBodyTheyDeclinedFormat = "{0} declined your friend request.";

    public static string InvitePlayTitleSent = "Invite Sent";
    public static string InvitePlayTitleReceived = "Let's Play Golf";
    public static string InvitePlayTitleAccepted = "Invite Accepted";
    public static string InvitePlayTitleDeclined = "Invite Declined";
    public static string InvitePlayTitleRevoked = "Invite Removed";
    public static string InvitePlayTitleCancelled = "Invite Cancelled";
    
    /// <summary>
    /// Here {0} is the name, {1} the facility and {2} the play date. The YouAccepted and
    /// YouDeclined variants below expect the possessive name in {0}.
    /// </summary>
    public static string InvitePlayBodySentFormat = "You sent {0} an invite to play this round at {1} on {2}.";
    public static string InvitePlayBodyReceivedFormat = "{0} sent you an invite to play a round at {1} on {2}.";
    public static string InvitePlayBodyYouAcceptedFormat = "You accepted {0} invite to play this round at {1} on {2}.";
    public static string InvitePlayBodyYouDeclinedFormat = "You declined {0} invite to play this round at {1} on {2}.";
    public static string InvitePlayBodyYouRevokedFormat = "You removed {0} from this round at {1} on {2}.";
    /// <summary>
    /// This is the only reordered format: {0} is the facility, {1} the play date and {2} the other
    /// member's name, matching the Cancel branch in ActivityFeedUtil.
    /// </summary>
    public static string InvitePlayBodyYouCancelledFormat = "You canceled this round at {0} on {1} which canceled your invite to play for {2}.";
    public static string InvitePlayBodyTheyAcceptedFormat = "{0} has accepted your invite to play this round at {1} on {2}.";
    public static string InvitePlayBodyTheyDeclinedFormat = "{0} has declined your invite to play this round at {1} on {2}.";
    public static string InvitePlayBodyTheyRevokedFormat = "{0} has removed you from this round at {1} on {2}.";
    public static string InvitePlayBodyTheyCancelledFormat = "{0} has canceled this round at {1} on {2} which cancels your invite to play.";

    /// <summary>
    /// These titles copy the play titles' values during type initialization, so a later
    /// reassignment of an InvitePlay title leaves them unchanged.
    /// </summary>
    public static string InviteSplitPayTitleSent = InvitePlayTitleSent;
    public static string InviteSplitPayTitleReceived = InvitePlayTitleReceived;
    public static string InviteSplitPayTitleAccepted = InvitePlayTitleAccepted;
    public static string InviteSplitPayTitleDeclined = InvitePlayTitleDeclined;
    public static string InviteSplitPayTitleRevoked = InvitePlayTitleRevoked;
    public static string InviteSplitPayTitleCancelled = InvitePlayTitleCancelled;
    
    public static string InviteSplitPayBodySentFormat = "You sent {0} an invite to play and split the cost of this round at {1} on {2}.";
    public static string InviteSplitPayBodyReceivedFormat = "{0} sent you an invite to play and split the cost for a round at {1} on {2}.";
    public static string InviteSplitPayBodyYouAcceptedFormat = "You accepted {0} invite to play and split the cost of this round at {1} on {2}.";
    public static string InviteSplitPayBodyYouDeclinedFormat = "You declined {0} invite to play and split the cost of this round at {1} on {2}.";
    /// <summary>
    /// The removal text is shared with the play set because it does not mention cost; like the
    /// titles, it is copied once at initialization.
    /// </summary>
    public static string InviteSplitPayBodyYouRevokedFormat = InvitePlayBodyYouRevokedFormat;
    public static string InviteSplitPayBodyYouCancelledFormat = "You canceled this round at {0} on {1} which canceled your invite to play and split the cost for {2}.";
    public static string InviteSplitPayBodyTheyAcceptedFormat = "{0} has accepted your invite to play and split the cost for this round at {1} on {2}.";
    public static string InviteSplitPayBodyTheyDeclinedFormat = "{0} has declined your invite to play and split the cost for this round at {1} on {2}.";
    public static string InviteSplitPayBodyTheyRevokedFormat = InvitePlayBodyTheyRevokedFormat;
    public static string InviteSplitPayBodyTheyCancelledFormat = "{0} has canceled this round at {1} on {2} which cancels your invite to play and split the cost.";

    public static string RewardEarned = "Reward Earned";
    /// <summary>
    /// Used as the body when the reward metadata's description is null.
    /// </summary>
    public static string DefaultRewardDescription = "You earned a reward!";
}
