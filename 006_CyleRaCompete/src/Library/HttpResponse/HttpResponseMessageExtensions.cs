/*
 * Reads a response body as text and deserializes it as JSON with Newtonsoft.Json, rejecting an
 * empty body with a JsonException rather than returning a default.
 */
using Newtonsoft.Json;

using Refit;

namespace CyleRa.Compete.Library.HttpResponse;

public static class HttpResponseMessageExtensions
{
    public static async Task<T> DeserializeObject<T>(this HttpResponseMessage? responseMessage)
    {
        var content = await responseMessage?.Content?.ReadAsStringAsync();

        if (string.IsNullOrEmpty(content))
        {
            throw new JsonException("Unable to deserialize empty JSON payload");
        }

        return JsonConvert.DeserializeObject<T>(content);
    }
}
