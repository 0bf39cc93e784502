namespace Cylera.Notifications.Model.Enums;

using System.ComponentModel;

/// <summary>
/// Values are explicit; renumbering changes the integer each name maps to. 16 to 99 are unused, and
/// challenges start at 100. Sent and received variants share one Description, so the description
/// alone cannot tell direction.
/// </summary>
public enum NotificationType
{
    // Error Message
    [Description("Error Message")]
    ErrorMessage = 0,

    // FRIEND REQUEST

    // Friend Request - Sent
    [Description("Friend Request")]
    FriendRequestSent = 1,

    // Friend Request - Received
    [Description("Friend Request")]
    FriendRequestRecieved = 2,

    // COMPETITIONS

    // Competition Invite - Sent
    [Description("Competition Invite")]
    CompetitionInviteSent = 3,

    // Competition Invite - Recieved
    [Description("Competition Invite")]
    CompetitionInviteRecieved = 4,

    // Competition Joined - Sent
    [Description("Competition Joined")]
    CompetitionJoinedSent = 5,

    // Competition Joined - Recieved
    [Description("Competition Joined")]
    CompetitionJoinedRecieved = 6,

    // Competition Auto Awarded
    [Description("Competition Auto Awarded")]
    CompetitionAutoAwarded = 7,

    // Competition Awarded
    [Description("Competition Awarded")]
    CompetitionAwarded = 8,

    // Competition Updated
    [Description("Competition Updated")]
    CompetitionUpdated = 9,

    // Competition Started
    [Description("Competition Started")]
    CompetitionStarted = 10,

    // Competition Cancelled
    [Description("Competition Cancelled")]
    CompetitionCancelled = 11,

    // Competition Expired
    [Description("Competition Expired")]
    CompetitionExpired = 12,

    // GROUP SCORING

    // Group Scoring Invite
    [Description("Group Scoring Invite")]
    GroupScoringInvite = 13,

    // Group Scoring Joined
    [Description("Group Scoring Joined")]
    GroupScoringJoined = 14,

    // Group Scoring Removed
    [Description("Group Scoring Removed")]
    GroupScoringRemoved = 15,

    // CHALLENGES

    // Challenge Invite
    [Description("Challenge Invite")]
    ChallengeInvite = 100,

    // Challenge Accepted
    [Description("Challenge Invite Accepted")]
    ChallengeAccepted = 101,

    // Challenge Declined
    [Description("Challenge Invite Declined")]
    ChallengeDeclined = 102,

    // Challenge Completed
    [Description("Challenge Completed")]
    ChallengeCompleted = 103,
}
