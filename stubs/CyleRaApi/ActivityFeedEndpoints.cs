// Stand-in for the activity feed service that 006's IActivityFeedServiceRefit calls (GET /{feedType}/{feedId}/feed,
// DELETE /{feedType}/{feedId}/feed/{activityId}). A member's feed is computed from what the member did in the app: the
// friend requests it sent or received (Send) and those accepted (Accept), newest first. The app's client sends no
// customer token, so a feed is read by its id; deleted activities stay hidden from that feed.
using Cylera.Social.Model;

namespace CyleRaApi
{
    public static class ActivityFeedEndpoints
    {
        private const int User = 1, FriendRequestType = 7, Send = 4, Accept = 1;

        public static void MapActivityFeed(this WebApplication app)
        {
            var hidden = new HashSet<(string Feed, string Activity)>();

            object Member(ProfileBase p) => new { id = (int)p.ProfileId, firstName = p.FirstName, lastName = p.LastName, avatarUrl = p.AvatarUrl };

            // One activity: subject did action to the friend request, aimed at target.
            object Activity(FriendRequest r, int action, ProfileBase subject, ProfileBase target, DateTime time) => new
            {
                id = $"friend-request-{r.FriendRequestId}-{action}",
                subject = new { id = subject.ProfileId.ToString(), type = User },
                action,
                @object = new { id = r.FriendRequestId.ToString(), type = FriendRequestType },
                target = new { id = target.ProfileId.ToString(), type = User },
                time,
                metadata = new { friendRequestMetadata = new { subject = Member(subject), target = Member(target) } }
            };

            app.MapGet("/User/{feedId}/feed", (HttpContext context, string feedId, int offset, int limit) =>
            {
                if (!long.TryParse(feedId, out var profileId)) return Results.Json(new { isSuccessful = false, errorMessage = "No such feed." }, statusCode: 404);
                var activities = new List<(DateTime Time, string Id, object Item)>();
                foreach (var (r, from, to) in SocialEndpoints.FriendRequestsOf(context, profileId))
                {
                    activities.Add((r.CreatedDate, $"friend-request-{r.FriendRequestId}-{Send}", Activity(r, Send, from, to, r.CreatedDate)));
                    if (r.Status == FriendRequestStatus.Accepted)
                    {
                        var time = r.CreatedDate.AddMilliseconds(1);
                        activities.Add((time, $"friend-request-{r.FriendRequestId}-{Accept}", Activity(r, Accept, to, from, time)));
                    }
                }
                lock (hidden)
                {
                    var page = activities.Where(a => !hidden.Contains((feedId, a.Id))).OrderByDescending(a => a.Time)
                        .Skip(Math.Max(offset, 0)).Take(limit <= 0 ? int.MaxValue : limit).Select(a => a.Item).ToList();
                    return Results.Json(new { isSuccessful = true, activities = page });
                }
            });
            app.MapDelete("/User/{feedId}/feed/{activityId}", (string feedId, string activityId) =>
            {
                lock (hidden) hidden.Add((feedId, activityId));
                return Results.Ok();
            });
        }
    }
}
