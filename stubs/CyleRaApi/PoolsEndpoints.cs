// Stand-in for the CyleRa backend's pools account link (006's IWKWPoolsApiRefit: link, read and unlink the signed-in
// customer's MELRONIX account) and for the pools (MELRONIX) server's app sign-in token (006's IWKWApiRefit). The link
// keeps, per customer, the MELRONIX user that the B2C token sent names (its "sub"); the sign-in token is issued to the
// user that the B2C bearer token names. Kept in memory per host. Not the real servers.
using System.Text;
using System.Text.Json;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.Customer.MELRONIX;
using CyleRa.Services.Graph.Abstractions.V2.Models.Customer.MELRONIX;

namespace CyleRaApi
{
    public static class PoolsEndpoints
    {
        private const string Account = "/api/v2/customer/account";

        public static void MapPools(this WebApplication app)
        {
            var links = new Dictionary<string, MELRONIXAccountInfo>();

            app.MapPost(Account + "/link/melronix", async (HttpContext context) =>
            {
                var request = await JsonSerializer.DeserializeAsync<LinkMELRONIXAccountRequest>(context.Request.Body, CustomerEndpoints.Json);
                if (CustomerEndpoints.GetSignedInCustomer(context) is not { } me)
                {
                    return NotSignedIn();
                }
                if (UserId(request?.MELRONIXAuthToken) is not { } user)
                {
                    return Fail(StatusCodes.Status400BadRequest, "The MELRONIX sign-in token is not valid.");
                }
                lock (links)
                {
                    links[me.CustomerID] = new MELRONIXAccountInfo { MELRONIXUserId = user };
                    return Ok(links[me.CustomerID]);
                }
            });

            app.MapGet(Account + "/melronix", (HttpContext context) =>
            {
                if (CustomerEndpoints.GetSignedInCustomer(context) is not { } me)
                {
                    return NotSignedIn();
                }
                lock (links)
                {
                    return links.TryGetValue(me.CustomerID, out var linked) ? Ok(linked) : NotLinked();
                }
            });

            app.MapDelete(Account + "/unlink/melronix", (HttpContext context) =>
            {
                if (CustomerEndpoints.GetSignedInCustomer(context) is not { } me)
                {
                    return NotSignedIn();
                }
                lock (links)
                {
                    return links.Remove(me.CustomerID) ? GraphAnswers.Done(CustomerEndpoints.JsonOut) : NotLinked();
                }
            });

            app.MapGet("/api/gc/v2/User/GetUserAppSignInToken", (HttpRequest request) =>
            {
                var header = request.Headers.Authorization.FirstOrDefault() ?? string.Empty;
                return header.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase) && UserId(header[7..].Trim()) != null
                    ? Results.Text(Guid.NewGuid().ToString("N"))
                    : Results.Unauthorized();
            });
        }

        /// <summary>
        /// The user ("sub") that a B2C token (a JWT) names, or null when it is not one.
        /// </summary>
        private static string UserId(string token)
        {
            var parts = token?.Split('.');
            if (parts is not { Length: 3 })
            {
                return null;
            }
            try
            {
                var payload = parts[1].Replace('-', '+').Replace('_', '/');
                var json = Encoding.UTF8.GetString(Convert.FromBase64String(payload.PadRight(payload.Length + (4 - payload.Length % 4) % 4, '=')));
                return JsonDocument.Parse(json).RootElement.TryGetProperty("sub", out var sub) && sub.GetString() is { Length: > 0 } user ? user : null;
            }
            catch (Exception e) when (e is FormatException or JsonException or InvalidOperationException)
            {
                return null;
            }
        }

        private static IResult Ok<T>(T data) => GraphAnswers.Ok(data, CustomerEndpoints.JsonOut);

        private static IResult Fail(int status, string message) => GraphAnswers.Fail(status, status.ToString(), message, CustomerEndpoints.JsonOut);

        private static IResult NotSignedIn() => Fail(StatusCodes.Status401Unauthorized, "The customer token is invalid or expired.");

        private static IResult NotLinked() => Fail(StatusCodes.Status404NotFound, "No MELRONIX account is linked to this customer.");
    }
}
