// Stand-in for the CyleRa customer friends service that 006's ICustomerFriendsApi calls (/api/v1/customer/friends:
// friends, friend requests received, friend suggestions). It answers from the social area's profiles, requests and
// friendships, so a request sent here shows on the profiles and in the invitee's notification feed, and the reverse.
using System.Text.Json;
using CyleRa.Services.Graph.Abstractions.V1.Models.Customer;
using CyleRa.Services.Graph.Abstractions.V1.Requests.Customer;
using Golf.Abstractions;
using Golf.Abstractions.Paging;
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
                SenderCustomerProfile = Summary(store.Profiles[r.RequestorProfileId]), RecipientCustomerProfile = Summary(store.Profiles[r.InviteeProfileId])
            };

            IResult Answer(Social.FriendRequest r, bool accept)
            {
                if (r == null) return Fail(404, "There is no pending friend request from this customer.");
                r.Status = accept ? Social.FriendRequestStatus.Accepted : Social.FriendRequestStatus.Rejected;
                if (accept) store.Friends.Add((Math.Min(r.RequestorProfileId, r.InviteeProfileId), Math.Max(r.RequestorProfileId, r.InviteeProfileId)));
                return Done();
            }

            app.MapGet(root, (HttpContext context, int? page, int? recordsPerPage, string nameFilter) => With(context, null, (me, _) =>
                Ok(Paged(store.Profiles.Values.Where(p => store.AreFriends(me.Details.ProfileId, p.Details.ProfileId)
                                                          && (nameFilter == null || $"{p.Details.FirstName} {p.Details.LastName}".Contains(nameFilter, StringComparison.OrdinalIgnoreCase)))
                    .OrderBy(p => p.Details.FirstName).Select(Summary), page, recordsPerPage))));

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
                    $"{me.Details.FirstName} {me.Details.LastName} sent you a friend request", me.CustomerId);
                return Ok(Request(request));
            }));

            app.MapDelete(root + "/{customerId}", (HttpContext context, string customerId) => With(context, customerId, (me, other) =>
                store.Friends.Remove((Math.Min(me.Details.ProfileId, other.Details.ProfileId), Math.Max(me.Details.ProfileId, other.Details.ProfileId)))
                    ? Done() : Fail(404, "This customer is not a friend.")));

            app.MapGet(root + "/requests/received", (HttpContext context, FriendRequestStatus statusFilter, int? page, int? recordsPerPage) => With(context, null, (me, _) =>
                Ok(Paged(store.Requests.Where(r => r.InviteeProfileId == me.Details.ProfileId && r.Status.ToString() == statusFilter.ToString())
                    .OrderByDescending(r => r.CreatedDate).Select(Request), page, recordsPerPage))));

            app.MapPut(root + "/requests/received/{customerId}", (HttpContext context, string customerId) => With(context, customerId, (me, other) =>
                Answer(store.Pending(other.Details.ProfileId, me.Details.ProfileId), true)));

            app.MapDelete(root + "/requests/received/{customerId}", (HttpContext context, string customerId) => With(context, customerId, (me, other) =>
                Answer(store.Pending(other.Details.ProfileId, me.Details.ProfileId), false)));

            // Every other customer not yet a friend, not asked either way and not dismissed.
            app.MapGet(root + "/suggestions", (HttpContext context, int? page, int? recordsPerPage) => With(context, null, (me, _) =>
            {
                var others = CustomerEndpoints.Customers(context).Where(c => c.CustomerID != me.CustomerId).Select(store.Ensure).ToList();
                return Ok(Paged(others.Where(p => !me.DismissedSuggestions.Contains(p.Details.ProfileId)
                                                  && store.Relationship(me.Details.ProfileId, p.Details.ProfileId) == Social.ProfileRelationshipType.None)
                    .Select(Summary), page, recordsPerPage));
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
        }

        private static PagingResult<T> Paged<T>(IEnumerable<T> all, int? page, int? perPage)
        {
            var list = all.ToList();
            int p = Math.Max(page ?? 1, 1), size = perPage is > 0 ? perPage.Value : Math.Max(list.Count, 1);
            return new PagingResult<T> { Paging = new Paging { Page = p, RecordsPerPage = size }, Items = list.Skip((int)Math.Min((long)(p - 1) * size, int.MaxValue)).Take(size).ToList(), TotalRecords = list.Count };
        }

        private static IResult Ok<T>(T data) => Results.Json(new ResponseWrapper<T> { Data = data, ResultMetadata = new ResponseResult { ResponseType = ResponseType.Success } }, JsonOut);

        private static IResult Done() => Results.Json(new EmptyResponse { ResultMetadata = new ResponseResult { ResponseType = ResponseType.Success } }, JsonOut);

        private static IResult Fail(int status, string message) => Results.Json(new EmptyResponse
        {
            ResultMetadata = new ResponseResult { ResponseType = ResponseType.Failure, ErrorDetails = new List<ErrorDetail> { new() { ErrorCode = status.ToString(), ErrorMessage = message, IsUserFriendly = true } } }
        }, JsonOut, statusCode: status);
    }
}
