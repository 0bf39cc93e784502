using System;
using System.Diagnostics;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;

namespace sollanex.geofence.common
{
    /// <summary>
    /// Writes each request and its response (method, address, status, headers and bodies) to the
    /// trace log, every line starting with the tag. Authorization values are not written.
    /// </summary>
    public class HttpLoggingHandler : DelegatingHandler
    {
        private readonly string tag;
        private readonly int maxRequestBodyLength;
        private readonly int maxResponseBodyLength;

        /// <param name="innerHandler">The handler that sends; null sends with a new <see cref="HttpClientHandler"/>.</param>
        /// <param name="maxRequestBodyLength">Characters of the request body to write; -1 writes it all, 0 none.</param>
        /// <param name="maxResponseBodyLength">Characters of the response body to write; -1 writes it all, 0 none.</param>
        public HttpLoggingHandler(string tag, HttpMessageHandler innerHandler, int maxRequestBodyLength, int maxResponseBodyLength)
            : base(innerHandler ?? new HttpClientHandler())
        {
            this.tag = tag;
            this.maxRequestBodyLength = maxRequestBodyLength;
            this.maxResponseBodyLength = maxResponseBodyLength;
        }

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            Write($"--> {request.Method} {request.RequestUri}");
            WriteHeaders(request.Headers);
            await WriteBodyAsync(request.Content, maxRequestBodyLength).ConfigureAwait(false);

            var watch = Stopwatch.StartNew();
            HttpResponseMessage response;
            try
            {
                response = await base.SendAsync(request, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                Write($"<-- {request.Method} {request.RequestUri} failed after {watch.ElapsedMilliseconds} ms: {ex.Message}");
                throw;
            }

            Write($"<-- {(int)response.StatusCode} {response.ReasonPhrase} {request.RequestUri} ({watch.ElapsedMilliseconds} ms)");
            WriteHeaders(response.Headers);
            await WriteBodyAsync(response.Content, maxResponseBodyLength).ConfigureAwait(false);
            return response;
        }

        private void WriteHeaders(HttpHeaders headers)
        {
            foreach (var header in headers)
            {
                var value = string.Equals(header.Key, "Authorization", StringComparison.OrdinalIgnoreCase) ? "(hidden)" : string.Join(", ", header.Value);
                Write($"{header.Key}: {value}");
            }
        }

        /// <summary>
        /// Reading buffers the content, so the caller can still read it afterwards.
        /// </summary>
        private async Task WriteBodyAsync(HttpContent content, int maxLength)
        {
            if (content == null || maxLength == 0)
            {
                return;
            }

            WriteHeaders(content.Headers);
            var body = await content.ReadAsStringAsync().ConfigureAwait(false);
            if (maxLength > 0 && body.Length > maxLength)
            {
                body = body.Substring(0, maxLength) + "...";
            }
            Write(body);
        }

        private void Write(string line)
        {
            Trace.WriteLine($"{tag} {line}");
        }
    }
}
