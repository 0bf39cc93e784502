// Stand-in for the CyleRa customer friends service that 006's ICustomerFriendsApi calls (/api/v1/customer/friends:
// friends, friend requests received, friend suggestions; /api/v2/customer/socialInteraction: the recent golfers). It
// answers from the social area's profiles, requests and friendships, so a request sent here shows on the profiles and in
// the invitee's notification feed, and the reverse.
using System.Text.Json;
using CyleRa.Services.Graph.Abstractions.V1.Models.Customer;
using CyleRa.Services.Graph.Abstractions.V1.Requests.Customer;
using CyleRa.Services.Graph.Abstractions.V2.Models.Customer.OffPlatformContact;
using CyleRa.Services.Graph.Abstractions.V2.Models.Customer.SocialInteraction;
using Social = Cylera.Social.Model;

namespace CyleRaApi
{
    public static partial class SocialEndpoints
    {
        private static void MapCustomerFriends(WebApplication app, Store store)
        {
            const string root = "/api/v1/customer/friends";

            // Runs action with the caller's and (when named) the other customer's profiles under the store's lock.
            IResult With(HttpContext context, string otherId, Func<Profile, Profile, IResult> action)
            {
                var me = CustomerEndpoints.GetSignedInCustomer(context);
                if (me == null) return Fail(401, "Please sign in first.");
                var other = otherId == null ? null : CustomerEndpoints.FindCustomer(context, c => string.Equals(c.CustomerID, otherId, StringComparison.OrdinalIgnoreCase));
                if (otherId != null && other == null) return Fail(404, "The customer was not found.");
                lock (store) return action(store.Ensure(me), other == null ? null : store.Ensure(other));
            }

            CustomerProfileSummary Summary(Profile p)
            {
                return new CustomerProfileSummary
                {
                    CustomerId = Guid.Parse(p.CustomerId), FirstName = p.Details.FirstName, LastName = p.Details.LastName, EmailAddress = p.Details.Email,
                    AvatarUri = p.Details.AvatarUrl, CustomerType = CustomerType.Registered,
                    Address = new Address { City = p.Details.Location?.City, StateProvince = p.Details.Location?.State, PostalCode = p.Details.Location?.Zip }
                };
            }

            FriendRequest Request(Social.FriendRequest r) => new()
            {
                FriendRequestId = (int)r.FriendRequestId, Status = Enum.Parse<FriendRequestStatus>(r.Status.ToString()), CreatedOnDateTimeUtc = r.CreatedDate,
                SenderCustomerProfile = Summary(store.Profiles[r.RequestorProfileId])
            };

            IResult Answer(Social.FriendRequest r, bool accept)
            {
                if (r == null) return Fail(404, "There is no pending friend request from this customer.");
                r.Status = accept ? Social.FriendRequestStatus.Accepted : Social.FriendRequestStatus.Rejected;
                if (accept) store.Friends.Add((Math.Min(r.RequestorProfileId, r.InviteeProfileId), Math.Max(r.RequestorProfileId, r.InviteeProfileId)));
                return Done();
            }

            IEnumerable<Profile> Friends(Profile me) => store.Profiles.Values.Where(p => store.AreFriends(me.Details.ProfileId, p.Details.ProfileId)).OrderBy(p => p.Details.FirstName);

            app.MapGet(root, (HttpContext context, int? page, int? recordsPerPage, string nameFilter) => With(context, null, (me, _) =>
                Ok(GraphAnswers.Page(Friends(me).Where(p => nameFilter == null || $"{p.Details.FirstName} {p.Details.LastName}".Contains(nameFilter, StringComparison.OrdinalIgnoreCase))
                    .Select(Summary), page ?? 1, recordsPerPage ?? 0))));

            // Accepts the other customer's pending request, or sends them one.
            app.MapPut(root + "/add/{customerId}", (HttpContext context, string customerId) => With(context, customerId, (me, other) =>
            {
                long mine = me.Details.ProfileId, theirs = other.Details.ProfileId;
                var incoming = store.Pending(theirs, mine);
                if (incoming != null)
                {
                    Answer(incoming, true);
                    return Ok(Request(incoming));
                }
                if (mine == theirs || store.Relationship(mine, theirs) != Social.ProfileRelationshipType.None
                    || store.Setting(other, Social.PrivacySettingsEnum.AllowFriendRequests) == (int)Social.PrivacySettingsOptionsEnum.Off)
                {
                    return Fail(400, "A friend request can't be sent to this customer.");
                }
                var request = new Social.FriendRequest
                {
                    FriendRequestId = store.NextId++, RequestorProfileId = mine, InviteeProfileId = theirs, InviterProfile = store.Base(mine), InviteeProfile = store.Base(theirs),
                    Status = Social.FriendRequestStatus.Pending, CreatedDate = DateTime.UtcNow, Token = Guid.NewGuid().ToString("N")
                };
                store.Requests.Add(request);
                NotificationEndpoints.Notify(app, other.CustomerId, Cylera.Notifications.Model.Enums.NotificationType.FriendRequestRecieved,
                    $"{me.Details.FirstName} {me.Details.LastName} sent you a friend request", me.CustomerId, FriendRequestNotice(me, other));
                return Ok(Request(request));
            }));

            app.MapGet(root + "/requests/received", (HttpContext context, FriendRequestStatus statusFilter, int? page, int? recordsPerPage) => With(context, null, (me, _) =>
                Ok(GraphAnswers.Page(store.Requests.Where(r => r.InviteeProfileId == me.Details.ProfileId && r.Status.ToString() == statusFilter.ToString())
                    .OrderByDescending(r => r.CreatedDate).Select(Request), page ?? 1, recordsPerPage ?? 0))));

            app.MapPut(root + "/requests/received/{customerId}", (HttpContext context, string customerId) => With(context, customerId, (me, other) =>
                Answer(store.Pending(other.Details.ProfileId, me.Details.ProfileId), true)));

            app.MapDelete(root + "/requests/received/{customerId}", (HttpContext context, string customerId) => With(context, customerId, (me, other) =>
                Answer(store.Pending(other.Details.ProfileId, me.Details.ProfileId), false)));

            // Every other customer not yet a friend, not asked either way and not dismissed.
            app.MapGet(root + "/suggestions", (HttpContext context, int? page, int? recordsPerPage) => With(context, null, (me, _) =>
            {
                var others = CustomerEndpoints.Customers(context).Where(c => c.CustomerID != me.CustomerId).Select(store.Ensure).ToList();
                return Ok(GraphAnswers.Page(others.Where(p => !me.DismissedSuggestions.Contains(p.Details.ProfileId)
                                                  && store.Relationship(me.Details.ProfileId, p.Details.ProfileId) == Social.ProfileRelationshipType.None)
                    .OrderByDescending(p => p.Details.ProfileId).Select(Summary), page ?? 1, recordsPerPage ?? 0));
            }));

            app.MapPost(root + "/suggestions/reject", async (HttpContext context) =>
            {
                var body = await JsonSerializer.DeserializeAsync<RejectSuggestedFriendRequest>(context.Request.Body, Json);
                return With(context, body?.RejectedCustomerId.ToString(), (me, other) =>
                {
                    me.DismissedSuggestions.Add(other.Details.ProfileId);
                    return Done();
                });
            });

            // The recent golfers (006's GetSocialInteractionUsers): the caller's friends, then its off-platform contacts
            // (guests) from the course-play area, those whose name or e-mail holds the filter; profileTypeFilter
            // (Customer or Guest, by name or number, repeated or comma-joined) picks the kinds, none given both.
            app.MapGet("/api/v2/customer/socialInteraction", (HttpContext context, string filter, int? page, int? recordsPerPage, string[] profileTypeFilter) => With(context, null, (me, _) =>
            {
                var kinds = profileTypeFilter.SelectMany(f => f.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
                    .Select(f => Enum.TryParse<ProfileTypeFilter>(f, true, out var kind) ? kind : (ProfileTypeFilter?)null).ToList();
                bool Wanted(ProfileTypeFilter kind) => kinds.Count == 0 || kinds.Contains(kind);
                bool Matches(string first, string last, string email) => string.IsNullOrWhiteSpace(filter) || $"{first} {last} {email}".Contains(filter.Trim(), StringComparison.OrdinalIgnoreCase);
                var friends = Wanted(ProfileTypeFilter.Customer) ? Friends(me).Select(Summary).Where(f => Matches(f.FirstName, f.LastName, f.EmailAddress)) : Enumerable.Empty<CustomerProfileSummary>();
                var guests = Wanted(ProfileTypeFilter.Guest) ? CoursePlayEndpoints.GuestsOf(context, Guid.Parse(me.CustomerId)).Where(g => Matches(g.FirstName, g.LastName, g.EmailAddress)) : Enumerable.Empty<OffPlatformContact>();
                var entries = friends.Select(f => GraphAnswers.Typed(new RecentSocialInteractionCustomerProfileEntry { CustomerProfile = f }, JsonOut))
                    .Concat(guests.Select(g => GraphAnswers.Typed(new RecentSocialInteractionOffPlatformContactProfileEntry { OffPlatformContact = g }, JsonOut)));
                return Ok(GraphAnswers.Page(entries, page ?? 1, Math.Max(recordsPerPage ?? 20, 1)));
            }));
        }

        private static IResult Ok<T>(T data) => GraphAnswers.Ok(data, JsonOut);

        private static IResult Done() => GraphAnswers.Done(JsonOut);

        private static IResult Fail(int status, string message) => GraphAnswers.Fail(status, status.ToString(), message, JsonOut);
    }
}
