/*
 * Attaches a customer token header to outgoing requests that carry the CustomerTokenHeader marker.
 * For an authenticated user the token comes from FetchUserApiToken and is cached in ApiToken; it
 * is fetched again when the cache is null or older than MinimumRefreshIntervalSeconds. For a
 * guest, a token is fetched on every request, using the email in GuestEmailHeader, and the refresh
 * time is reset. Subclasses supply the fetch and the authentication check. The cached token and
 * its timestamp are shared across requests through properties that lock the handler instance.
 */
using System.Net;
using System.Net.Http.Headers;

namespace CyleRa.Mobile.Services.MessageHandler.Refit;

public abstract class BaseGnCustomerTokenMessageHandler : HttpClientHandler
{
    protected string apiToken;
    /// <summary>
    /// Starts at DateTime.MinValue, so the first authenticated request with the default interval
    /// always refetches.
    /// </summary>
    protected DateTime lastTokenRefreshDateTime;

    #region Feature Implementation


    protected abstract Task<string> FetchUserApiToken();
    protected abstract Task<string> FetchGuestApiToken(string guestEmail);

    protected abstract Task<bool> IsUserAuthenticatedAsync();

    protected abstract void LogException(Exception ex);

    #endregion

    #region Variables


    public string ApiToken
    {
        get
        {
            lock (this)
            {
                return apiToken;
            }
        }
        protected set
        {
            lock (this)
            {
                apiToken = value;
            }
        }
    }


    protected DateTime LastTokenRefreshDateTime
    {
        get
        {
            lock (this)
            {
                return lastTokenRefreshDateTime;
            }
        }
        set
        {
            lock (this)
            {
                lastTokenRefreshDateTime = value;
            }
        }
    }

    /// <summary>
    /// This is 20 minutes; a cached user token older than this is fetched again.
    /// </summary>
    public virtual int MinimumRefreshIntervalSeconds => 1200;

    #endregion

    #region Constructor
    /// <summary>
    /// When enableGzip is true, responses are decompressed as GZip and Deflate; when it is false,
    /// they are not decompressed.
    /// </summary>
    protected BaseGnCustomerTokenMessageHandler(bool enableGzip) : this(enableGzip ? DecompressionMethods.GZip | DecompressionMethods.Deflate : DecompressionMethods.None)
    {
    }

    protected BaseGnCustomerTokenMessageHandler(DecompressionMethods automaticDecompression = DecompressionMethods.None)
    {
        AutomaticDecompression = automaticDecompression;
    }
    #endregion

    #region API
    protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
    {
        // The token is set up before the base handler sends the request, so the header is present
        // on the wire.
        request = await SetupApiTokenAsync(request);

        return await base.SendAsync(request, cancellationToken).ConfigureAwait(false);
    }


    protected virtual async Task<HttpRequestMessage> SetupApiTokenAsync(HttpRequestMessage requestMessage)
    {
        // Runs before the headers are read, so the checks below see the request as this call
        // leaves it.
        RefitTokenMarkers.AddMarkerHeaders(requestMessage);
        var headers = requestMessage?.Headers;

        var needCostumerToken = WillNeedCustomerToken(headers);

        if (needCostumerToken)
        {
            //Setup token
            var isAuthenticated = await IsUserAuthenticatedAsync();

            string token = null;

            if (isAuthenticated)
            {
                var dateNow = DateTime.Now;

                var lastRefreshTimeSpan = dateNow.Subtract(LastTokenRefreshDateTime);

                token = ApiToken;

                // Worked example with the default 1200 s: if the last refresh was at 10:00:00, a
                // call at 10:15:00 (900 s) reuses the cache, and a call at 10:21:00 (1260 s)
                // refetches.
                var needToRefreshToken = token is null || lastRefreshTimeSpan.TotalSeconds > MinimumRefreshIntervalSeconds;
                
                if (needToRefreshToken)
                {
                    token = (await FetchUserApiToken())?.Trim('"');

                    ApiToken = token;

                    LastTokenRefreshDateTime = dateNow;
                }
            }
            else
            {
                var hasGuestEmail = TryToGetGuestEmail(headers, out var guestEmail);

                if (hasGuestEmail)
                {
                    //Refetch guest token because we don't need to hold before logged
                    token = (await FetchGuestApiToken(guestEmail?.Trim()))?.Trim('"');

                    ApiToken = token;

                    // Setting MinValue makes the elapsed time huge, so the next authenticated
                    // request (default interval) fetches a user token instead of reusing the guest
                    // one.
                    LastTokenRefreshDateTime = DateTime.MinValue;
                }
                else
                {
                    LastTokenRefreshDateTime = DateTime.MinValue;
                    
                    ApiToken = null;
                }
            }

            // If the token is null or blank, no token header is added and the marker header stays
            // on the request.
            if (!string.IsNullOrWhiteSpace(token))
            {
                // Trims quotes again to cover a token stored through the protected ApiToken setter
                // without trimming.
                token = token.Trim('"');

                AddTokenHeaderWithoutValidation(headers, token);
            }
        }

        return requestMessage;
    }

    protected virtual bool TryToGetGuestEmail(HttpRequestHeaders headers, out string guestEmail)
    {
        guestEmail = null;

        // headers is non-null here, because this is only reached after WillNeedCustomerToken
        // returned true.
        var hasGuestEmailKey = headers.TryGetValues(TokenHeaderConst.GuestEmailHeader, out var paramGuestEmails);
        
        //If has key we are going to validate if have any value
        if (hasGuestEmailKey)
        {
            // Only the first value is used; a blank value counts as absent and leaves guestEmail
            // null.
            guestEmail = paramGuestEmails?.FirstOrDefault();

            //If guest mail is valid then return true
            var hasValidGuestEmail = !string.IsNullOrWhiteSpace(guestEmail);
            
            if (!hasValidGuestEmail)
            {
                guestEmail = null;
            }
            
            return hasValidGuestEmail;
        }
        
        return false;
    }

    protected virtual void AddTokenHeaderWithoutValidation(HttpRequestHeaders headers, string token)
    {
        // Strips both marker headers so that only the real token header is sent; the token goes
        // out under the CustomerToken name.
        headers.Remove(TokenHeaderConst.CustomerTokenHeader);
        
        headers.Remove(TokenHeaderConst.GuestEmailHeader);

        // Skipping validation lets any token characters through without header format checks.
        headers.TryAddWithoutValidation(TokenHeaderConst.CustomerToken, token);
    }

    protected virtual bool WillNeedCustomerToken(HttpRequestHeaders headers) => headers?.Contains(TokenHeaderConst.CustomerTokenHeader) == true;

    #endregion
}
