// Stand-in for the CyleRa API gateway's ingest webhook (POST /api/v1/compete/ingest/webhook), where 006's
// MessageGatewayDataRecordUploader posts a swing recording as an event with Basic authentication. Events are kept
// in memory; the answer is the gateway's {"result": {"success": ..., "error": ...}}. Not the real gateway.
using System.Collections.Concurrent;
using System.Text;
using System.Text.Json;

namespace CyleRaApi
{
    public static class DataRecordingEndpoints
    {
        private static readonly ConcurrentQueue<JsonElement> events = new();

        /// <summary>
        /// The events accepted so far, oldest first.
        /// </summary>
        public static IReadOnlyCollection<JsonElement> Events => events;

        public static void MapDataRecording(this WebApplication app)
        {
            app.MapPost("/api/v1/compete/ingest/webhook", async (HttpRequest request) =>
            {
                if (!HasBasicCredentials(request.Headers.Authorization.ToString()))
                {
                    return Results.Json(new { result = new { success = false, error = "Missing or malformed Basic credentials" } }, statusCode: 401);
                }

                JsonElement body;
                try
                {
                    body = (await JsonDocument.ParseAsync(request.Body)).RootElement.Clone();
                }
                catch (JsonException)
                {
                    return Results.Json(new { result = new { success = false, error = "Body is not JSON" } }, statusCode: 400);
                }

                var error = !IsText(body, "eventType") ? "eventType is required"
                    : !IsText(body, "customerId") ? "customerId is required"
                    : !(body.TryGetProperty("eventTimestamp", out var time) && time.ValueKind == JsonValueKind.Number) ? "eventTimestamp is required"
                    : !(body.TryGetProperty("parameters", out var parameters) && parameters.ValueKind == JsonValueKind.Object) ? "parameters are required"
                    : null;
                if (error != null)
                {
                    return Results.Json(new { result = new { success = false, error } }, statusCode: 400);
                }

                events.Enqueue(body);
                return Results.Json(new { result = new { success = true, eventId = events.Count } });
            });
        }

        private static bool IsText(JsonElement body, string name)
        {
            return body.TryGetProperty(name, out var value) && value.ValueKind == JsonValueKind.String && value.GetString().Length > 0;
        }

        /// <summary>
        /// "Basic base64(user:password)" with a user and a password.
        /// </summary>
        private static bool HasBasicCredentials(string header)
        {
            if (!header.StartsWith("Basic ", StringComparison.Ordinal))
            {
                return false;
            }

            try
            {
                var pair = Encoding.ASCII.GetString(Convert.FromBase64String(header["Basic ".Length..].Trim()));
                var colon = pair.IndexOf(':');
                return colon > 0 && colon < pair.Length - 1;
            }
            catch (FormatException)
            {
                return false;
            }
        }
    }
}
