// Stand-in for the CyleRa notification feed that 027's INotificationApiProviderRefit calls
// (/{app}/feed, unseen-unread-count, mark-seen/read, delete-notification): each customer's feed is kept
// in memory and filled by the other areas (a friend request sent shows in the invitee's feed, a competition invite in the
// invitee's), each notice with the data of its kind. Also the e-mail
// notification service that 006's ICompeteNotificationApiRefit posts app feedback to (POST /notifications/email).
using System.Text.Json;
using Cylera.Notifications.Model;
using Cylera.Notifications.Model.Enums;

namespace CyleRaApi
{
    public static class NotificationEndpoints
    {
        private sealed class Store
        {
            public readonly Dictionary<string, List<CustomerNotificationResponse>> Feeds = new(StringComparer.OrdinalIgnoreCase);

            public List<CustomerNotificationResponse> Feed(string customerId)
            {
                if (!Feeds.TryGetValue(customerId, out var feed)) Feeds[customerId] = feed = new();
                return feed;
            }
        }

        private static readonly System.Runtime.CompilerServices.ConditionalWeakTable<WebApplication, Store> Stores = new();

        /// <summary>
        /// Adds a notification at the top of a customer's feed, with the data of its kind (what a tapped notice opens).
        /// </summary>
        public static void Notify(WebApplication app, string customerId, NotificationType type, string description, string sentBy, CustomerNotificationBase data)
        {
            if (customerId == null || !Stores.TryGetValue(app, out var store)) return;
            var id = Guid.NewGuid();
            lock (store)
            {
                store.Feed(customerId).Insert(0, new CustomerNotificationResponse
                {
                    Id = id, ActivityId = id.ToString(), Type = type, SentBy = sentBy, Time = DateTime.UtcNow, DefaultDescription = description, Data = data
                });
            }
        }

        private sealed class EmailRequest
        {
            public List<EmailRecipient> Recipients { get; set; }
            public EmailContent Content { get; set; }
        }

        private sealed class EmailRecipient
        {
            public EmailAddress Address { get; set; }
        }

        private sealed class EmailAddress
        {
            public string Email { get; set; }
        }

        private sealed class EmailContent
        {
            public string TemplateId { get; set; }
            public Dictionary<string, JsonElement> SubstitutionData { get; set; }
        }

        public static void MapNotifications(this WebApplication app)
        {
            var store = new Store();
            Stores.Add(app, store);

            // The caller's feed, or null without a valid customer token.
            List<CustomerNotificationResponse> Feed(HttpContext context)
            {
                var customer = CustomerEndpoints.GetSignedInCustomer(context);
                return customer == null ? null : store.Feed(customer.CustomerID);
            }

            IResult Change(HttpContext context, Action<List<CustomerNotificationResponse>> change)
            {
                lock (store)
                {
                    var feed = Feed(context);
                    if (feed == null) return Results.Unauthorized();
                    change(feed);
                    return Results.Ok();
                }
            }

            async Task<HashSet<string>> Ids(HttpContext context)
            {
                var request = await JsonSerializer.DeserializeAsync<CustomerNotificationMarkerRequest>(context.Request.Body, CustomerEndpoints.Json);
                return (request?.ActivityIds ?? new List<string>()).ToHashSet(StringComparer.OrdinalIgnoreCase);
            }

            app.MapGet("/{appName}/feed", (HttpContext context, string appName, string fromId, int offset, int limit) =>
            {
                lock (store)
                {
                    var feed = Feed(context);
                    if (feed == null) return Results.Unauthorized();
                    int start = Guid.TryParse(fromId, out var from) ? Math.Max(feed.FindIndex(n => n.Id == from), 0) : 0;
                    // Each notice's data is written as its own kind, "$type" naming it for 006's notification converter.
                    var page = feed.Skip(start + Math.Max(offset, 0)).Take(limit <= 0 ? feed.Count : limit).Select(n =>
                    {
                        var node = JsonSerializer.SerializeToNode(n, CustomerEndpoints.JsonOut);
                        node["data"] = n.Data == null ? null : GraphAnswers.Typed(n.Data, CustomerEndpoints.JsonOut);
                        return node;
                    }).ToList();
                    return Results.Json(page, CustomerEndpoints.JsonOut);
                }
            });
            app.MapGet("/{appName}/unseen-unread-count", (HttpContext context, string appName) =>
            {
                lock (store)
                {
                    var feed = Feed(context);
                    return feed == null
                        ? Results.Unauthorized()
                        : Results.Json(new CustomerNotificationCountResponse { UnSeen = feed.Count(n => !n.IsSeen), UnRead = feed.Count(n => !n.IsRead) }, CustomerEndpoints.Json);
                }
            });
            app.MapPost("/{appName}/mark-all-read", (HttpContext context, string appName) => Change(context, feed => feed.ForEach(n => n.IsRead = true)));
            app.MapPost("/{appName}/mark-all-seen", (HttpContext context, string appName) => Change(context, feed => feed.ForEach(n => n.IsSeen = true)));
            app.MapPost("/{appName}/mark-read", async (HttpContext context, string appName) =>
            {
                var ids = await Ids(context);
                return Change(context, feed => feed.Where(n => ids.Contains(n.ActivityId)).ToList().ForEach(n => n.IsRead = true));
            });
            app.MapPost("/{appName}/mark-seen", async (HttpContext context, string appName) =>
            {
                var ids = await Ids(context);
                return Change(context, feed => feed.Where(n => ids.Contains(n.ActivityId)).ToList().ForEach(n => n.IsSeen = true));
            });
            // An e-mail needs a recipient address, a template and its substitution data; it is accepted (not delivered).
            app.MapPost("/notifications/email", async (HttpContext context) =>
            {
                var email = await JsonSerializer.DeserializeAsync<EmailRequest>(context.Request.Body, CustomerEndpoints.Json);
                if (email?.Recipients == null || email.Recipients.Count == 0 || email.Recipients.Any(r => string.IsNullOrWhiteSpace(r?.Address?.Email))
                    || string.IsNullOrWhiteSpace(email.Content?.TemplateId) || email.Content.SubstitutionData == null)
                {
                    return Results.Json(new { status = "notification.rejected" }, statusCode: 400);
                }
                return Results.Json(new { status = "notification.created" });
            });
            app.MapDelete("/{appName}/delete-notification/{notificationId}", (HttpContext context, string appName, string notificationId) =>
                Change(context, feed => feed.RemoveAll(n => string.Equals(n.ActivityId, notificationId, StringComparison.OrdinalIgnoreCase))));
        }
    }
}
