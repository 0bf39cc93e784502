/*
 * Adapts the Refit-generated activity feed client to HttpQueryResponse results, converting errors
 * into values instead of letting them propagate. Every method except DeleteActivity has the same
 * shape: await the matching IActivityFeedServiceRefit call, wrap an Exception built from
 * ErrorMessage when the reply's IsSuccessful is false, and wrap the payload otherwise. Refit's
 * ApiException is caught first so its HTTP status code is carried into the response; any other
 * exception is wrapped without a status. DeleteActivity ignores what the Refit call returns and
 * only reports thrown exceptions.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using CyleRa.ActivityFeed.Models;
using Cylera.Mobile.Services.Common.Models;
using Refit;

namespace CyleRa.ActivityFeed.Client.Refit;

public class ActivityFeedServiceApiProvider : IActivityFeedServiceApiProvider
{
    /// <summary>
    /// The Refit interface instance; all network access in this class goes through it, one call per
    /// method.
    /// </summary>
    private readonly IActivityFeedServiceRefit _api;

    public ActivityFeedServiceApiProvider(IActivityFeedServiceRefit api)
    {
        _api = api;
    }

    public async Task<HttpQueryResponse<List<ActivityStreamItem>>> GetFeedActivities(
        ActivityStreamFeedType feedType, string feedId, int offset,
        int limit)
    {
        try
        {
            // The reply body, not the HTTP status, decides the outcome from here on: a reply that
            // deserialized is checked through its own IsSuccessful flag.
            var result = await _api.GetFeedActivities(feedType, feedId, offset, limit);

            // A reply can report failure without an exception being thrown; its ErrorMessage
            // becomes the message of the wrapped exception, and this path attaches no status code.
            if (!result.IsSuccessful)
                return new HttpQueryResponse<List<ActivityStreamItem>>(
                    new Exception(result.ErrorMessage));

            // On success only the Activities list is kept; any other fields of the reply are
            // dropped.
            return new HttpQueryResponse<List<ActivityStreamItem>>(result.Activities);
        }
        catch (ApiException apiException)
        {
            // This clause must stay before the general Exception clause, since C# rejects a catch
            // that an earlier, broader catch already covers; it is the only path that records a
            // status code.
            return new HttpQueryResponse<List<ActivityStreamItem>>(apiException, apiException.StatusCode);
        }
        catch (Exception ex)
        {
            // Any exception that is not an ApiException ends here and is wrapped without a status
            // code, so callers cannot read an HTTP status for it.
            return new HttpQueryResponse<List<ActivityStreamItem>>(ex);
        }
    }

    public async Task<HttpQueryResponse<List<ActivityFeedFollower>>> GetFeedFollows(ActivityStreamFeedType feedType, string feedId, int offset, int limit)
    {
        try
        {
            var result = await _api.GetFeedFollows(feedType, feedId, offset, limit);

            if (!result.IsSuccessful)
                return new HttpQueryResponse<List<ActivityFeedFollower>>(new Exception(result.ErrorMessage));

            // Both follow queries read the Follows property of the reply; the list is wrapped as
            // is, so a null list on a successful reply stays null for the caller.
            return new HttpQueryResponse<List<ActivityFeedFollower>>(result.Follows);
        }
        catch (ApiException apiException)
        {
            return new HttpQueryResponse<List<ActivityFeedFollower>>(apiException, apiException.StatusCode);
        }
        catch (Exception ex)
        {
            return new HttpQueryResponse<List<ActivityFeedFollower>>(ex);
        }
    }

    public async Task<HttpQueryResponse<List<ActivityFeedFollower>>> GetFeedFollowers(ActivityStreamFeedType feedType, string feedId, int offset, int limit)
    {
        try
        {
            // Differs from GetFeedFollows only in the Refit endpoint called; both return lists of
            // ActivityFeedFollower.
            var result = await _api.GetFeedFollowers(feedType, feedId, offset, limit);

            if (!result.IsSuccessful)
                return new HttpQueryResponse<List<ActivityFeedFollower>>(new Exception(result.ErrorMessage));

            return new HttpQueryResponse<List<ActivityFeedFollower>>(result.Follows);
        }
        catch (ApiException apiException)
        {
            return new HttpQueryResponse<List<ActivityFeedFollower>>(apiException, apiException.StatusCode);
        }
        catch (Exception ex)
        {
            return new HttpQueryResponse<List<ActivityFeedFollower>>(ex);
        }
    }

    public async Task<HttpQueryResponse<bool>> FollowFeed(ActivityStreamFeedType feedType, string feedId, ActivityStreamFeedType followFeedType, string followFeedId)
    {
        try
        {
            var result = await _api.FollowFeed(feedType, feedId, followFeedType, followFeedId);

            if (!result.IsSuccessful)
                return new HttpQueryResponse<bool>(new Exception(result.ErrorMessage));

            // IsSuccessful is true whenever this line is reached, so a successful follow always
            // yields a response holding true.
            return new HttpQueryResponse<bool>(result.IsSuccessful);
        }
        catch (ApiException apiException)
        {
            return new HttpQueryResponse<bool>(apiException, apiException.StatusCode);
        }
        catch (Exception ex)
        {
            return new HttpQueryResponse<bool>(ex);
        }
    }

    public async Task<HttpQueryResponse<bool>> UnfollowFeed(ActivityStreamFeedType feedType, string feedId, ActivityStreamFeedType followFeedType, string followFeedId)
    {
        try
        {
            var result = await _api.UnfollowFeed(feedType, feedId, followFeedType, followFeedId);

            if (!result.IsSuccessful)
                return new HttpQueryResponse<bool>(new Exception(result.ErrorMessage));

            // As in FollowFeed, the failure branch above returns first, so the boolean wrapped
            // here is always true.
            return new HttpQueryResponse<bool>(result.IsSuccessful);
        }
        catch (ApiException apiException)
        {
            return new HttpQueryResponse<bool>(apiException, apiException.StatusCode);
        }
        catch (Exception ex)
        {
            return new HttpQueryResponse<bool>(ex);
        }
    }

    public async Task<HttpQueryResponse> CreateFriendRequestActivity(FriendRequestActivityRequest request)
    {
        try
        {
            // The create calls send the request object unchanged and expect no payload back, only
            // the success flag and error message.
            var result = await _api.CreateFriendRequestActivity(request);

            if (!result.IsSuccessful)
                return new HttpQueryResponse(
                    new Exception(result.ErrorMessage));

            // The parameterless constructor is used for the success path of the void-style calls,
            // which have nothing to carry.
            return new HttpQueryResponse();
        }
        catch (ApiException apiException)
        {
            return new HttpQueryResponse(apiException, apiException.StatusCode);
        }
        catch (Exception ex)
        {
            return new HttpQueryResponse(ex);
        }
    }

    public async Task<HttpQueryResponse> CreateReservationInviteActivity(ReservationInviteActivityRequest request)
    {
        try
        {
            var result = await _api.CreateReservationInviteActivity(request);

            if (!result.IsSuccessful)
                return new HttpQueryResponse(
                    new Exception(result.ErrorMessage));

            return new HttpQueryResponse();
        }
        catch (ApiException apiException)
        {
            return new HttpQueryResponse(apiException, apiException.StatusCode);
        }
        catch (Exception ex)
        {
            return new HttpQueryResponse(ex);
        }
    }

    public async Task<HttpQueryResponse> CreateFacilityReviewActivity(FacilityReviewActivityRequest request)
    {
        try
        {
            var result = await _api.CreateFacilityReviewActivity(request);

            if (!result.IsSuccessful)
                return new HttpQueryResponse(
                    new Exception(result.ErrorMessage));

            return new HttpQueryResponse();
        }
        catch (ApiException apiException)
        {
            return new HttpQueryResponse(apiException, apiException.StatusCode);
        }
        catch (Exception ex)
        {
            return new HttpQueryResponse(ex);
        }
    }

    public async Task<HttpQueryResponse> CreateScoreActivity(ScoreActivityRequest request)
    {
        try
        {
            var result = await _api.CreateScoreActivity(request);

            if (!result.IsSuccessful)
                return new HttpQueryResponse(
                    new Exception(result.ErrorMessage));

            return new HttpQueryResponse();
        }
        catch (ApiException apiException)
        {
            return new HttpQueryResponse(apiException, apiException.StatusCode);
        }
        catch (Exception ex)
        {
            return new HttpQueryResponse(ex);
        }
    }

    public async Task<HttpQueryResponse> CreateRewardActivity(RewardActivityRequest request)
    {
        try
        {
            var result = await _api.CreateRewardActivity(request);

            if (!result.IsSuccessful)
                return new HttpQueryResponse(
                    new Exception(result.ErrorMessage));

            return new HttpQueryResponse();
        }
        catch (ApiException apiException)
        {
            return new HttpQueryResponse(apiException, apiException.StatusCode);
        }
        catch (Exception ex)
        {
            return new HttpQueryResponse(ex);
        }
    }

    public async Task<HttpQueryResponse> CreateReservationActivity(ReservationActivityRequest request)
    {
        try
        {
            var result = await _api.CreateReservationActivity(request);

            if (!result.IsSuccessful)
                return new HttpQueryResponse(
                    new Exception(result.ErrorMessage));

            return new HttpQueryResponse();
        }
        catch (ApiException apiException)
        {
            return new HttpQueryResponse(apiException, apiException.StatusCode);
        }
        catch (Exception ex)
        {
            return new HttpQueryResponse(ex);
        }
    }

    public async Task<HttpQueryResponse> DeleteActivity(ActivityStreamFeedType feedType, string feedId, string activityId)
    {
        try
        {
            // Whatever this call returns is not inspected, so only a thrown exception produces a
            // failed response here.
            await _api.DeleteActivity(feedType, feedId, activityId);

            return new HttpQueryResponse();
        }
        catch (ApiException apiException)
        {
            return new HttpQueryResponse(apiException, apiException.StatusCode);
        }
        catch (Exception ex)
        {
            return new HttpQueryResponse(ex);
        }
    }
}
