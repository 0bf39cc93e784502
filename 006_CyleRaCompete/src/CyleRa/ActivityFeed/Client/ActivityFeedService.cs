/*
 * Forwards activity feed calls to the injected API provider and unwraps the HttpQueryResponse each
 * call returns. Each method passes its arguments through unchanged. Query methods return the
 * payload on success and null on failure. Follow and unfollow return the response's boolean
 * Result. Create and delete methods await the provider and return nothing. The only state is the
 * provider reference set in the constructor.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using CyleRa.ActivityFeed.Models;

namespace CyleRa.ActivityFeed.Client;

public class ActivityFeedService : IActivityFeedService
{
    /// <summary>
    /// The only dependency; every public method makes exactly one call on it and does no work of
    /// its own beyond unwrapping.
    /// </summary>
    private readonly IActivityFeedServiceApiProvider _apiProvider;

    public ActivityFeedService(IActivityFeedServiceApiProvider apiProvider)
    {
        _apiProvider = apiProvider;
    }

    //Feed Methods
    public async Task<List<ActivityStreamItem>> GetFeedActivities(ActivityStreamFeedType feedType, string feedId, int offset, int limit)
    {
        // The provider turns both thrown exceptions and unsuccessful replies into a response with
        // Success false, so this await does not throw for service errors.
        var response = await _apiProvider.GetFeedActivities(feedType, feedId, offset, limit);

        //Feed handles paging functionality inernally. We dont want to have
        //accidental empty returns as it dirupts pagination
        return response.Success ? response.Result : null;
    }

    public async Task DeleteActivity(ActivityStreamFeedType feedType, string feedId, string activityId)
    {
        // The provider's response is awaited but not read; this method completes the same way
        // whether or not the delete succeeded.
        await _apiProvider.DeleteActivity(feedType, feedId, activityId);
    }

    public async Task<List<ActivityFeedFollower>> GetFeedFollows(ActivityStreamFeedType feedType, string feedId, int offset, int limit)
    {
        var response = await _apiProvider.GetFeedFollows(feedType, feedId, offset, limit);

        // Same rule as GetFeedActivities: a failure gives null, while a successful empty page
        // gives whatever list the provider wrapped, so callers must tell null apart from empty.
        return response.Success ? response.Result : null;
    }

    public async Task<List<ActivityFeedFollower>> GetFeedFollowers(ActivityStreamFeedType feedType, string feedId, int offset, int limit)
    {
        var response = await _apiProvider.GetFeedFollowers(feedType, feedId, offset, limit);

        return response.Success ? response.Result : null;
    }

    public async Task<bool> FollowFeed(ActivityStreamFeedType feedType, string feedId, ActivityStreamFeedType followFeedType, string followFeedId)
    {
        var response = await _apiProvider.FollowFeed(feedType, feedId, followFeedType, followFeedId);

        // Result is read without checking Success; on success the provider sets it from
        // IsSuccessful, which is true on that path.
        return response.Result;
    }

    public async Task<bool> UnfollowFeed(ActivityStreamFeedType feedType, string feedId, ActivityStreamFeedType followFeedType, string followFeedId)
    {
        var response = await _apiProvider.UnfollowFeed(feedType, feedId, followFeedType, followFeedId);

        return response.Result;
    }

    //Create Activity Methods
    public async Task CreateFriendRequestActivity(FriendRequestActivityRequest request)
    {
        // Like the other create methods, the HttpQueryResponse from the provider is discarded, so
        // the caller gets no success or error information.
        await _apiProvider.CreateFriendRequestActivity(request);
    }

    public async Task CreateReservationInviteActivity(ReservationInviteActivityRequest request)
    {
        await _apiProvider.CreateReservationInviteActivity(request);
    }

    public async Task CreateFacilityReviewActivity(FacilityReviewActivityRequest request)
    {
        await _apiProvider.CreateFacilityReviewActivity(request);
    }

    public async Task CreateScoreActivity(ScoreActivityRequest request)
    {
        await _apiProvider.CreateScoreActivity(request);
    }

    public async Task CreateRewardActivity(RewardActivityRequest request)
    {
        await _apiProvider.CreateRewardActivity(request);
    }

    public async Task CreateReservationActivity(ReservationActivityRequest request)
    {
        await _apiProvider.CreateReservationActivity(request);
    }
}
