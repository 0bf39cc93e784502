using System.Threading.Tasks;
using CyleRa.ActivityFeed.Models;
using Refit;
using Shared.Features.ActivityFeed.Models;

namespace CyleRa.ActivityFeed.Client.Refit
{
    /// <summary>
    /// Refit interface for the ActivityFeed Client
    /// </summary>
    [Headers("Accept: application/json")]
    public interface IActivityFeedServiceRefit
    {
        /// <summary>
        /// Gets the list of activities for a feed
        /// </summary>
        /// <param name="feedType">The type of feed</param>
        /// <param name="feedId">The id of the feed</param>
        /// <param name="offset">The 0 based starting point within the list of items</param>
        /// <param name="limit">The batch size</param>
        /// <returns>The list of activity items</returns>
        [Get("/{feedType}/{feedId}/feed?offset={offset}&limit={limit}")]
        Task<ActivityFeedResponse> GetFeedActivities(ActivityStreamFeedType feedType, string feedId, int offset, int limit);

        /// <summary>
        /// Gets a list of feeds that I am following
        /// </summary>
        /// <param name="feedType">The type of feed</param>
        /// <param name="feedId">The id of the feed</param>
        /// <param name="offset">The 0 based starting point within the list of items</param>
        /// <param name="limit">The batch size</param>
        /// <returns>The list of follows</returns>
        [Get("/{feedType}/{feedId}/follows?offset={offset}&limit={limit}")]
        Task<FollowsResponse> GetFeedFollows(ActivityStreamFeedType feedType, string feedId, int offset, int limit);

        /// <summary>
        /// Gets a list of my followers on a feed
        /// </summary>
        /// <param name="feedType">The type of feed</param>
        /// <param name="feedId">The id of the feed</param>
        /// <param name="offset">The 0 based starting point within the list of items</param>
        /// <param name="limit">The batch size</param>
        /// <returns>The list of followers</returns>
        [Get("/{feedType}/{feedId}/followers?offset={offset}&limit={limit}")]
        Task<FollowsResponse> GetFeedFollowers(ActivityStreamFeedType feedType, string feedId, int offset, int limit);

        /// <summary>
        /// Begins following a feed
        /// </summary>
        /// <param name="feedType">The type of feed to follow</param>
        /// <param name="feedId">The id of the feed to follow</param>
        /// <param name="followFeedType">The type of the feed doing the following</param>
        /// <param name="followFeedId">The id of the feed doing the following</param>
        /// <returns>Success or failure result</returns>
        [Post("/{feedType}/{feedId}/follows/{followFeedType}/{followFeedId}")]
        Task<BaseResponse> FollowFeed(ActivityStreamFeedType feedType, string feedId, ActivityStreamFeedType followFeedType, string followFeedId);

        /// <summary>
        /// Ends following a feed
        /// </summary>
        /// <param name="feedType">The type of feed to follow</param>
        /// <param name="feedId">The id of the feed to follow</param>
        /// <param name="followFeedType">The type of the feed doing the following</param>
        /// <param name="followFeedId">The id of the feed doing the following</param>
        /// <returns>Success or failure result</returns>
        [Delete("/{feedType}/{feedId}/follows/{followFeedType}/{followFeedId}")]
        Task<BaseResponse> UnfollowFeed(ActivityStreamFeedType feedType, string feedId, ActivityStreamFeedType followFeedType, string followFeedId);

        /// <summary>
        /// Creates an activity for a friend request action
        /// </summary>
        /// <param name="friendRequest">The friend request we are responding to</param>
        /// <returns>Success or failure result</returns>
        [Post("/friend-requests")]
        Task<BaseResponse> CreateFriendRequestActivity(FriendRequestActivityRequest friendRequest);

        /// <summary>
        ///  Creates an activity for a reservation invite action
        /// </summary>
        /// <param name="reservationInvite">The reservation invite we are responding to</param>
        /// <returns>Success or failure result</returns>
        [Post("/reservation-invites")]
        Task<BaseResponse> CreateReservationInviteActivity(ReservationInviteActivityRequest reservationInvite);

        /// <summary>
        /// Creates an activity for a facility review action
        /// </summary>
        /// <param name="facilityReview">The facility review details</param>
        /// <returns>Success or failure result</returns>
        [Post("/facility-reviews")]
        Task<BaseResponse> CreateFacilityReviewActivity(FacilityReviewActivityRequest facilityReview);

        /// <summary>
        /// Creates an activity for a score action
        /// </summary>
        /// <param name="score">The score card details</param>
        /// <returns>Success or failure result</returns>
        [Post("/scores")]
        Task<BaseResponse> CreateScoreActivity(ScoreActivityRequest score);

        /// <summary>
        /// Creates an activity for a reward action
        /// </summary>
        /// <param name="reward">The reward details</param>
        /// <returns>Success or failure result</returns>
        [Post("/rewards")]
        Task<BaseResponse> CreateRewardActivity(RewardActivityRequest reward);

        /// <summary>
        /// Creates an activity for a reservation action
        /// </summary>
        /// <param name="reservation">The reservation details</param>
        /// <returns>Success or failure result</returns>
        [Post("/reservations")]
        Task<BaseResponse> CreateReservationActivity(ReservationActivityRequest reservation);

        /// <summary>
        /// Deletes an activity from a feed
        /// </summary>
        /// <param name="feedType">The type of feed</param>
        /// <param name="feedId">The id of the feed</param>
        /// <param name="activityId">The unique id of the activity to delete</param>
        /// <returns>Http response indicating success or failure</returns>
        [Delete("/{feedType}/{feedId}/feed/{activityId}")]
        Task DeleteActivity(ActivityStreamFeedType feedType, string feedId, string activityId);
    }
}
