/*
 * Message handler that attaches a bearer token to each outgoing request and retries once with a
 * refreshed token when the server answers 401. Subclasses supply the tokens: GetAccessTokenAsync
 * for normal sends, and RefreshAccessTokenAsync only after a 401. TryGetAccessTokenAsync chooses
 * between them and turns an empty token into null, which SendAsync treats as failure.
 */
using System.Net;
using System.Net.Http.Headers;

namespace CyleRa.Compete.Library.HttpClient;

public abstract class BearerTokenHandler : DelegatingHandler
{
    protected BearerTokenHandler() : base()
    {
    }
    
    protected BearerTokenHandler(HttpMessageHandler innerHandler) : base(innerHandler)
    {
    }

    protected abstract Task<string?> GetAccessTokenAsync();

    protected abstract Task<string?> RefreshAccessTokenAsync();

    protected override async Task<HttpResponseMessage> SendAsync(
        HttpRequestMessage request,
        CancellationToken cancellationToken)
    {
        var accessToken = await TryGetAccessTokenAsync(false).ConfigureAwait(false);

        // Without a token the request is never sent; the caller gets a locally built 401 instead.
        if (accessToken == null)
        {
            return new HttpResponseMessage(HttpStatusCode.Unauthorized)
            {
                ReasonPhrase = "Unable to obtain a valid access token."
            };
        }

        request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);

        var response = await base.SendAsync(request, cancellationToken).ConfigureAwait(false);

        if (response.StatusCode == HttpStatusCode.Unauthorized)
        {
            // Only one refresh and one resend happen, so a second 401 is returned as is.
            accessToken = await TryGetAccessTokenAsync(true).ConfigureAwait(false);

            if (accessToken == null)
            {
                // When the refresh fails, the original 401 response is returned without being
                // disposed.
                return response;
            }

            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);

            response.Dispose();

            response = await base.SendAsync(request, cancellationToken).ConfigureAwait(false);
        }

        return response;
    }

    protected async Task<string?> TryGetAccessTokenAsync(bool forceRefresh = false)
    {
        var accessToken = forceRefresh
            ? await RefreshAccessTokenAsync()
            : await GetAccessTokenAsync();

        if (string.IsNullOrEmpty(accessToken))
        {
            Console.WriteLine("Failed to obtain a valid access token.");
            
            return null;
        }

        return accessToken;
    }
}
