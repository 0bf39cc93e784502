using System.Collections.Generic;
using System.Threading.Tasks;
using CyleRa.ActivityFeed.Models;
using Cylera.Mobile.Services.Common.Models;

namespace CyleRa.ActivityFeed.Client
{
    /// <summary>
    /// Provides a common interface to the Activity Feed service api
    /// </summary>
    public interface IActivityFeedServiceApiProvider
    {
        /// <summary>
        /// Gets the list of activities for a feed
        /// </summary>
        /// <param name="feedType">The type of feed</param>
        /// <param name="feedId">The id of the feed</param>
        /// <param name="offset">The 0 based starting point within the list of items</param>
        /// <param name="limit">The batch size</param>
        /// <returns>The list of activity items</returns>
        Task<HttpQueryResponse<List<ActivityStreamItem>>> GetFeedActivities(ActivityStreamFeedType feedType, string feedId, int offset, int limit);

        /// <summary>
        /// Gets a list of feeds that I am following
        /// </summary>
        /// <param name="feedType">The type of feed</param>
        /// <param name="feedId">The id of the feed</param>
        /// <param name="offset">The 0 based starting point within the list of items</param>
        /// <param name="limit">The batch size</param>
        /// <returns>The list of follows</returns>
        Task<HttpQueryResponse<List<ActivityFeedFollower>>> GetFeedFollows(ActivityStreamFeedType feedType, string feedId, int offset, int limit);

        /// <summary>
        /// Gets a list of my followers on a feed
        /// </summary>
        /// <param name="feedType">The type of feed</param>
        /// <param name="feedId">The id of the feed</param>
        /// <param name="offset">The 0 based starting point within the list of items</param>
        /// <param name="limit">The batch size</param>
        /// <returns>The list of followers</returns>
        Task<HttpQueryResponse<List<ActivityFeedFollower>>> GetFeedFollowers(ActivityStreamFeedType feedType, string feedId, int offset, int limit);

        /// <summary>
        /// Begins following a feed
        /// </summary>
        /// <param name="feedType">The type of feed to follow</param>
        /// <param name="feedId">The id of the feed to follow</param>
        /// <param name="followFeedType">The type of the feed doing the following</param>
        /// <param name="followFeedId">The id of the feed doing the following</param>
        /// <returns>A response with a boolean indicating success or failure</returns>
        Task<HttpQueryResponse<bool>> FollowFeed(ActivityStreamFeedType feedType, string feedId, ActivityStreamFeedType followFeedType, string followFeedId);

        /// <summary>
        /// Ends following a feed
        /// </summary>
        /// <param name="feedType">The type of feed to follow</param>
        /// <param name="feedId">The id of the feed to follow</param>
        /// <param name="followFeedType">The type of the feed doing the following</param>
        /// <param name="followFeedId">The id of the feed doing the following</param>
        /// <returns>A response with a boolean indicating success or failure</returns>
        Task<HttpQueryResponse<bool>> UnfollowFeed(ActivityStreamFeedType feedType, string feedId, ActivityStreamFeedType followFeedType, string followFeedId);

        /// <summary>
        /// Creates an activity for a friend request action
        /// </summary>
        /// <param name="request">The friend request we are responding to</param>
        /// <returns>A response with a boolean indicating success or failure</returns>
        Task<HttpQueryResponse> CreateFriendRequestActivity(FriendRequestActivityRequest request);

        /// <summary>
        ///  Creates an activity for a reservation invite action
        /// </summary>
        /// <param name="request">The reservation invite we are responding to</param>
        /// <returns>A response with a boolean indicating success or failure</returns>
        Task<HttpQueryResponse> CreateReservationInviteActivity(ReservationInviteActivityRequest request);

        /// <summary>
        /// Creates an activity for a facility review action
        /// </summary>
        /// <param name="request">The facility review details</param>
        Task<HttpQueryResponse> CreateFacilityReviewActivity(FacilityReviewActivityRequest request);

        /// <summary>
        /// Creates an activity for a score card action
        /// </summary>
        /// <param name="request">The score card details</param>
        Task<HttpQueryResponse> CreateScoreActivity(ScoreActivityRequest request);

        /// <summary>
        /// Creates an activity for a reward action
        /// </summary>
        /// <param name="request">The reward details</param>
        /// <returns>A response with a boolean indicating success or failure</returns>
        Task<HttpQueryResponse> CreateRewardActivity(RewardActivityRequest request);

        /// <summary>
        /// Creates an activity for a reservation action
        /// </summary>
        /// <param name="request">The reservation details</param>
        /// <returns>A response with a boolean indicating success or failure</returns>
        Task<HttpQueryResponse> CreateReservationActivity(ReservationActivityRequest request);

        /// <summary>
        /// Deletes an activity from a feed
        /// </summary>
        /// <param name="feedType">The type of feed</param>
        /// <param name="feedId">The id of the feed</param>
        /// <param name="activityId">The unique id of the activity to delete</param>
        /// <returns>Http response indicating success or failure</returns>
        Task<HttpQueryResponse> DeleteActivity(ActivityStreamFeedType feedType, string feedId, string activityId);
    }
}
