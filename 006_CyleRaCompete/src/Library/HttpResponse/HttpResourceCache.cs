/*
 * Keeps an in-memory, per-key cache of deserialized API resources and their ETags, so a 304 Not
 * Modified answer can be served from the cache. A caller first calls GetApiResponse with a request
 * delegate, which receives the cached ETag. It then passes the result to TryGetResource, which
 * stores 200 responses and reads cached data back for 304. Error statuses surface as a Refit
 * ApiException before the cache is touched.
 */
using System.Collections.Concurrent;
using System.Net;
using System.Net.Http.Headers;

using Refit;

namespace CyleRa.Compete.Library.HttpResponse;

public class ApiResource<T>
{
    public string? ETag { get; set; }
    public T? Data { get; set; }
}

public class ApiResponse<T> : ApiResource<T>
{
    public HttpStatusCode StatusCode { get; set; }
}

public class HttpResourceCache<TKey, TValue> where TValue : class
{
    protected ConcurrentDictionary<TKey, ApiResource<TValue>> Cache { get; }

    public HttpResourceCache()
    {
        Cache = new ConcurrentDictionary<TKey, ApiResource<TValue>>();
    }

    public async Task<ApiResponse<TValue>> GetApiResponse(TKey resourceId, Func<string?, Task<HttpResponseMessage>> taskFunc)
    {
        if (taskFunc == null)
        {
            throw new ArgumentNullException(nameof(taskFunc));
        }

        Cache.TryGetValue(resourceId, out var resource);

        var resourceETag = resource?.ETag;

        // The ETag is null when the key has no cache entry, as on the first request.
        var responseMessage = await taskFunc?.Invoke(resourceETag);

        return await GetApiResponse(responseMessage);
    }

    public bool TryGetResource(TKey resourceId, ApiResponse<TValue>? apiResponse, out TValue? responseData)
    {
        if (apiResponse == null)
        {
            throw new ArgumentNullException(nameof(apiResponse));
        }

        var result = false;

        // Returns true only for 200. For 304 the cached data is handed back but the result is
        // false, so callers can tell fresh data from unchanged data. Any other status, including
        // 204, yields no data.
        switch (apiResponse.StatusCode)
        {
            case HttpStatusCode.OK:
                // TryAdd keeps an existing entry, so a later 200 for the same key does not replace
                // the first cached response or its ETag.
                Cache.TryAdd(resourceId, apiResponse);
                responseData = apiResponse.Data;
                result = true;
                break;

            case HttpStatusCode.NotModified:
                Cache.TryGetValue(resourceId, out var resource);
                responseData = resource?.Data;
                result = false;
                break;

            default:
                responseData = default;
                result = false;
                break;
        }

        return result;
    }

    protected async Task<ApiResponse<TValue>> GetApiResponse(HttpResponseMessage? responseMessage)
    {
        if (responseMessage == null)
        {
            throw new ArgumentNullException(nameof(responseMessage));
        }

        var statusCode = responseMessage.StatusCode;

        if (!IsSuccessStatusCode(statusCode))
        {
            throw await ApiException.Create(
                responseMessage.RequestMessage,
                responseMessage.RequestMessage?.Method,
                responseMessage,
                new RefitSettings());
        }

        TValue? data = null;
        responseMessage.Headers.TryGetValues("ETag", out var values);
        var etag = values?.FirstOrDefault();

        try
        {
            // A 304 carries no body, so DeserializeObject throws and data stays null; any other
            // parse failure ends the same way.
            data = await responseMessage?.DeserializeObject<TValue>();
        }
        catch (Exception)
        {
            data = default;
        }
        
        return new ApiResponse<TValue>
        {
            ETag = etag,
            Data = data,
            StatusCode = statusCode
        };
    }

    protected bool IsSuccessStatusCode(HttpStatusCode statusCode)
    {
        var statusCodeValue = (int)statusCode;
        return (statusCodeValue >= 200 && statusCodeValue <= 299) || statusCode == HttpStatusCode.NotModified;
    }
}
