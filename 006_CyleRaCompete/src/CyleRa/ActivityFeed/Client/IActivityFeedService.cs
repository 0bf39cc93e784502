using System.Collections.Generic;
using System.Threading.Tasks;
using CyleRa.ActivityFeed.Models;

namespace CyleRa.ActivityFeed.Client
{
    /// <summary>
    /// Provides a common interface to the Activity Feed service
    /// </summary>
    public interface IActivityFeedService
    {
        /// <summary>
        /// Gets the list of activities for a feed
        /// </summary>
        /// <param name="feedType">The type of feed</param>
        /// <param name="feedId">The id of the feed</param>
        /// <param name="offset">The 0 based starting point within the list of items</param>
        /// <param name="limit">The batch size</param>
        /// <returns>The list of activity items</returns>
        Task<List<ActivityStreamItem>?> GetFeedActivities(ActivityStreamFeedType feedType, string feedId, int offset, int limit);

        /// <summary>
        /// Deletes an activity from a feed
        /// </summary>
        /// <param name="feedType">The type of feed</param>
        /// <param name="feedId">The id of the feed</param>
        /// <param name="activityId">The unique id of the activity to delete</param>
        /// <returns>Nothing</returns>
        Task DeleteActivity(ActivityStreamFeedType feedType, string feedId, string activityId);

        /// <summary>
        /// Gets a list of follows for a feed
        /// </summary>
        /// <param name="feedType">The type of feed</param>
        /// <param name="feedId">The id of the feed</param>
        /// <param name="offset">The 0 based starting point within the list of items</param>
        /// <param name="limit">The batch size</param>
        /// <returns>The list of follows</returns>
        Task<List<ActivityFeedFollower>?> GetFeedFollows(ActivityStreamFeedType feedType, string feedId, int offset, int limit);

        /// <summary>
        /// Gets a list of followers for a feed
        /// </summary>
        /// <param name="feedType">The type of feed</param>
        /// <param name="feedId">The id of the feed</param>
        /// <param name="offset">The 0 based starting point within the list of items</param>
        /// <param name="limit">The batch size</param>
        /// <returns>The list of follows</returns>
        Task<List<ActivityFeedFollower>?> GetFeedFollowers(ActivityStreamFeedType feedType, string feedId, int offset, int limit);

        /// <summary>
        /// Begins following a feed
        /// </summary>
        /// <param name="feedType">The type of feed to follow</param>
        /// <param name="feedId">The id of the feed to follow</param>
        /// <param name="followFeedType">The type of the feed doing the following</param>
        /// <param name="followFeedId">The id of the feed doing the following</param>
        /// <returns>true for following successfully, false otherwise</returns>
        Task<bool> FollowFeed(ActivityStreamFeedType feedType, string feedId, ActivityStreamFeedType followFeedType, string followFeedId);

        /// <summary>
        /// Ends following a feed
        /// </summary>
        /// <param name="feedType">The type of feed to follow</param>
        /// <param name="feedId">The id of the feed to follow</param>
        /// <param name="followFeedType">The type of the feed doing the following</param>
        /// <param name="followFeedId">The id of the feed doing the following</param>
        /// <returns>true for unfollowing successfully, false otherwise</returns>
        Task<bool> UnfollowFeed(ActivityStreamFeedType feedType, string feedId, ActivityStreamFeedType followFeedType, string followFeedId);

        /// <summary>
        /// Creates an activity for a friend request action
        /// </summary>
        /// <param name="request">The friend request we are responding to</param>
        /// <returns>Nothing</returns>
        Task CreateFriendRequestActivity(FriendRequestActivityRequest request);

        /// <summary>
        ///  Creates an activity for a reservation invite action
        /// </summary>
        /// <param name="request">The reservation invite we are responding to</param>
        /// <returns>Nothing</returns>
        Task CreateReservationInviteActivity(ReservationInviteActivityRequest request);

        /// <summary>
        /// Creates an activity for a facility review action
        /// </summary>
        /// <param name="request">The facility review details</param>
        /// <returns>Nothing</returns>
        Task CreateFacilityReviewActivity(FacilityReviewActivityRequest request);

        /// <summary>
        /// Creates an activity for a score card action
        /// </summary>
        /// <param name="request">The score card details</param>
        /// <returns>Nothing</returns>
        Task CreateScoreActivity(ScoreActivityRequest request);

        /// <summary>
        /// Creates an activity for a reward action
        /// </summary>
        /// <param name="request">The reward details</param>
        /// <returns>Nothing</returns>
        Task CreateRewardActivity(RewardActivityRequest request);

        /// <summary>
        /// Creates an activity for a reservation action
        /// </summary>
        /// <param name="request">The reservation details</param>
        /// <returns>Nothing</returns>
        Task CreateReservationActivity(ReservationActivityRequest request);
    }
}
