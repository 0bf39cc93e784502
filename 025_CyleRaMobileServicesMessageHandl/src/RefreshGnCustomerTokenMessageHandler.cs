/*
 * Reacts to a 403 by asking AuthenticationService to refresh its cached token, then resends the
 * request once. It acts only when the service is set, the user is authenticated, the request
 * carries a CustomerToken header, and more than MinimumRefreshIntervalMinutes have passed since
 * the last attempt; otherwise the original response is returned.
 */
using Cylera.Mobile.Services.AuthenticationService;
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;

namespace CyleRa.Mobile.Services.MessageHandler.Refit
{
    public class RefreshGnCustomerTokenMessageHandler : DelegatingHandler
    {
        public IAuthenticationService AuthenticationService { get; set; }

        private int _minimumRefreshIntervalMinutes = 1;
        public int MinimumRefreshIntervalMinutes
        {
            protected get => _minimumRefreshIntervalMinutes;
            // Values below 1 are raised to 1; for example, setting 0 or -5 stores 1.
            set => _minimumRefreshIntervalMinutes = Math.Max(1, value);
        }

        /// <summary>
        /// Starts at DateTime.MinValue, so the first 403 always qualifies.
        /// </summary>
        private DateTime LastTokenRefreshDateTime = default;

        public RefreshGnCustomerTokenMessageHandler() : base()
        {
        }

        public RefreshGnCustomerTokenMessageHandler(HttpMessageHandler messageHandler)
            : base(messageHandler)
        {
        }

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            var response = await base.SendAsync(request, cancellationToken).ConfigureAwait(continueOnCapturedContext: false);

            if (response.StatusCode == HttpStatusCode.Forbidden && AuthenticationService != null)
            {
                var now = DateTime.Now;
                var lastRefreshTimeSpan = now.Subtract(LastTokenRefreshDateTime);

                // Example: with an interval of 1 and a last attempt 30 s ago, 0.5 minutes is not
                // greater than 1, so the 403 is returned unchanged.
                if (lastRefreshTimeSpan.TotalMinutes > MinimumRefreshIntervalMinutes)
                {
                    // Stamped before the attempt, so a failed or skipped refresh still blocks
                    // further attempts for the interval.
                    LastTokenRefreshDateTime = DateTime.Now;

                    try
                    {
                        var isAuthenticated = await AuthenticationService.IsAuthenticated();
                        var hasCustomerToken = request.Headers.Contains("CustomerToken");

                        if (isAuthenticated && hasCustomerToken)
                        {
                            await AuthenticationService.RefreshCachedToken();
                            var headers = request.Headers;

                            // Swaps the token back for the empty CustomerTokenHeader marker, which
                            // the token handlers in this document treat as a request that needs a
                            // token, so an inner handler can attach the refreshed one.
                            headers.Remove("CustomerToken");
                            headers.TryAddWithoutValidation("CustomerTokenHeader", "");

                            return await base.SendAsync(request, cancellationToken).ConfigureAwait(false);
                        }
                    }
                    catch (Exception exceptionInner)
                    {
                        // Exceptions from the service or from the resend go to this hook, and the
                        // original 403 is returned.
                        OnRefreshTokenException(exceptionInner);
                    }
                }
            }

            return response;
        }
        protected virtual void OnRefreshTokenException(Exception e)
        {
        }
    }
}
