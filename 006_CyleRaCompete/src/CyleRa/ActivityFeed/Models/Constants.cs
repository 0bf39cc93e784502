namespace CyleRa.ActivityFeed.Models
{
    /// <summary>
    /// Activity Feed Action Types used for RM Functionality without Games
    /// </summary>
    public enum ActivityStreamItemActionType
    {
        /// <summary>
        /// Unknown is -1 so it never collides with a real action sent by the service.
        /// </summary>
        Unknown = -1,
        /// <summary>
        /// Post is 0, so a default-initialized value reads as Post, not Unknown.
        /// </summary>
        Post = 0, // shared a score card
        Accept = 1, // accepted a resevation, game, or friend request
        Decline = 2, // rejected a reservation, game, or friend request
        Revoke = 3, // invite canceled
        Send = 4, // sent an invite
        Review = 5, // wrote a review for a course
        Score = 6, // earned a stroke play out of bounds bonus
        Reward = 7, // earned an achievement such as Longest Drive, Triple Bogey Streak, Queens Day, George Costanza
        /// <summary>
        /// The values from Book onward have no notes here; their numbers must match the service.
        /// </summary>
        Book = 8,
        Cancel = 9,
        Modify = 10,
        Full = 11,
        Expire = 12
    };

    /// <summary>
    /// Activity Feed Action Types used for RM Functionality without Games
    /// </summary>
    public enum ReservationActivityAction
    {
        /// <summary>
        /// These values start at 1, so 0 is not a valid action in this enum.
        /// </summary>
        Book = 1,
        Modify = 2,
        Cancel = 3
    }

    /// <summary>
    /// Activity Feed Action Types used for RM Functionality without Games
    /// </summary>
    public enum ReservationInviteActivityAction
    {
        /// <summary>
        /// These numbers differ from ActivityStreamItemActionType (Send is 1 here, 4 there), so map
        /// between the two explicitly and never cast one to the other.
        /// </summary>
        Send = 1,
        Accept = 2,
        Reject = 3,
        Revoke = 4,
        Cancel = 5,
        Expire = 6,
        Full = 7
    }

    /// <summary>
    /// Activity Feed Action Types used for RM Functionality without Games
    /// </summary>
    public enum FriendRequestActivityAction
    {
        /// <summary>
        /// Reject here corresponds to Decline in the stream action enum.
        /// </summary>
        Send = 1,
        Accept = 2,
        Reject = 3,
        Cancelled = 4
    }

    /// <summary>
    /// Activity Feed Component Types used for RM Functionality without Games
    /// </summary>
    public enum ActivityStreamItemComponentType
    {
        /// <summary>
        /// Unknown is -1, the same convention as the other stream enums.
        /// </summary>
        Unknown = -1,
        User = 1,
        Facility = 2,
        Reservation = 3,
        Review = 4,
        Scorecard = 5,
        ReservationInvite = 6,
        FriendRequest = 7,
        Reward = 8
    }

    /// <summary>
    /// Activity Feed Component Feed Types used for RM Functionality without Games
    /// </summary>
    public enum ActivityStreamFeedType
    {
        /// <summary>
        /// The value is put into the route as {feedType}, so renaming a member changes the URL
        /// path.
        /// </summary>
        Unknown = -1,
        User = 1,
        Facility = 2,
        Inbox = 3
    };
}
