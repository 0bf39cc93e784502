/*
 * Obsolete handler that adds a customer token in its own SendAsync, with no response check,
 * caching or retry. The token comes from the GetToken delegate, which is called with the first
 * GuestEmailHeader value or null, and only a CustomerTokenHeader marker triggers it.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;

namespace CyleRa.Mobile.Services.MessageHandler.Refit
{
    [Obsolete("This class is obsolete, replace it for BaseGnTokenMessageHandler", false)]
    public class BaseTokenMessageHandler : HttpClientHandler
    {
        protected Func<string, Task<string>> GetToken { get; set; }

        public BaseTokenMessageHandler(Func<string, Task<string>> getToken)
        {
            GetToken = getToken;
        }

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request,
            CancellationToken cancellationToken)
        {
            await AddTokenIfNeeded(request);
            return await base.SendAsync(request, cancellationToken).ConfigureAwait(false);
        }

        protected virtual async Task AddTokenIfNeeded(HttpRequestMessage request)
        {
            RefitTokenMarkers.AddMarkerHeaders(request);
            var headers = request.Headers;
            bool needToken = NeedsCustomerToken(headers);

            if (needToken)
            {
                var email = GetEmailForToken(headers);
                // The delegate is called for every marked request, since nothing is cached here.
                var apiToken = await GetToken.Invoke(email).ConfigureAwait(continueOnCapturedContext: false);
                if (!String.IsNullOrWhiteSpace(apiToken))
                {
                    // Removes every double quote, not only the surrounding ones.
                    apiToken = apiToken.Replace("\"", string.Empty);
                }

                AddHeaderWithoutValidation(headers, apiToken);
            }
        }

        protected virtual bool NeedsCustomerToken(HttpRequestHeaders headers)
        {
            return headers.Contains("CustomerTokenHeader");
        }

        protected virtual string GetEmailForToken(HttpRequestHeaders headers)
        {
            string email = null;
            if (headers.TryGetValues("GuestEmailHeader", out var emails))
            {
                 email = emails?.FirstOrDefault();
            }

            return email;
        }

        /// <summary>
        /// Removes the marker and guest e-mail headers; a CustomerToken header that is already
        /// present is not removed here.
        /// </summary>
        protected virtual void AddHeaderWithoutValidation(HttpRequestHeaders headers, string token)
        {
            headers.Remove("CustomerTokenHeader");
            headers.Remove("GuestEmailHeader");
            headers.TryAddWithoutValidation("CustomerToken", token);
        }
    }
}
