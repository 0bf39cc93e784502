// Stand-in for the CyleRa Graph API's recent social interactions (006's ICustomerFriendsApi.GetSocialInteractionUsers,
// GET /api/v2/customer/socialInteraction): the signed-in customer's friends and off-platform contacts (guests), each
// entry tagged with "$type" as 006's RecentSocialInteractionProfileEntryConverter reads it. It asks this same host's
// friends and contacts routes, so it shows what those areas hold. Not the real server.
using System.Text.Json.Nodes;

namespace CyleRaApi
{
    public static class SocialInteractionEndpoints
    {
        private const string Types = "CyleRa.Services.Graph.Abstractions.V2.Models.Customer.SocialInteraction.RecentSocialInteraction";

        public static void MapSocialInteraction(this WebApplication app)
        {
            app.MapGet("/api/v2/customer/socialInteraction", async (HttpContext context, string filter, int? page, int? recordsPerPage, string[] profileTypeFilter) =>
            {
                // profileTypeFilter: Customer (0), Guest (1), by name or number, repeated or comma-joined (as Refit sends
                // an array); none given means both.
                profileTypeFilter = profileTypeFilter.SelectMany(f => f.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)).ToArray();
                var entries = new List<JsonNode>();
                foreach (var (type, route, kind, property) in new[] { ("Customer", "/api/v1/customer/friends?recordsPerPage=1000", "CustomerProfileEntry", "customerProfile"),
                                                                     ("Guest", "/api/v2/customer/offPlatformContact?page=1&recordsPerPage=1000", "OffPlatformContactProfileEntry", "offPlatformContact") })
                {
                    if (profileTypeFilter.Length > 0 && !profileTypeFilter.Any(f => f.Equals(type, StringComparison.OrdinalIgnoreCase) || f == (type == "Customer" ? "0" : "1"))) continue;
                    var (status, body) = await Ask(context, route);
                    if (status != 200) return Results.Content(body?.ToJsonString(), "application/json", statusCode: status);
                    foreach (var item in (body["data"]?["items"] ?? body["Data"]?["Items"])?.AsArray() ?? new JsonArray())
                    {
                        var name = $"{item["firstName"] ?? item["FirstName"]} {item["lastName"] ?? item["LastName"]} {item["emailAddress"] ?? item["EmailAddress"]}";
                        if (string.IsNullOrWhiteSpace(filter) || name.Contains(filter.Trim(), StringComparison.OrdinalIgnoreCase))
                        {
                            entries.Add(new JsonObject { ["$type"] = Types + kind, [property] = item.DeepClone() });
                        }
                    }
                }
                int size = Math.Max(recordsPerPage ?? 20, 1), number = Math.Max(page ?? 1, 1);
                return Results.Json(new JsonObject
                {
                    ["data"] = new JsonObject
                    {
                        ["paging"] = new JsonObject { ["page"] = number, ["recordsPerPage"] = size },
                        ["items"] = new JsonArray(entries.Skip((number - 1) * size).Take(size).ToArray()),
                        ["totalRecords"] = entries.Count
                    },
                    ["resultMetadata"] = new JsonObject { ["responseType"] = 0 }
                });
            });
        }

        /// <summary>
        /// GETs <paramref name="route"/> from this host with the caller's customer token.
        /// </summary>
        private static async Task<(int, JsonNode)> Ask(HttpContext context, string route)
        {
            using var client = new HttpClient { BaseAddress = new Uri($"{context.Request.Scheme}://{context.Request.Host}") };
            using var request = new HttpRequestMessage(HttpMethod.Get, route);
            request.Headers.TryAddWithoutValidation("CustomerToken", (IEnumerable<string>)context.Request.Headers["CustomerToken"]);
            using var response = await client.SendAsync(request);
            var text = await response.Content.ReadAsStringAsync();
            return ((int)response.StatusCode, string.IsNullOrEmpty(text) ? null : JsonNode.Parse(text));
        }
    }
}
