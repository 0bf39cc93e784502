using System;
using System.Net;

namespace Cylera.Mobile.Services.Common.Models
{
    /// <summary>
    /// Outcome of a web call that never throws: success, or the error with the HTTP status.
    /// </summary>
    public class HttpQueryResponse
    {
        public bool Success => Error == null;

        public Exception Error { get; }

        /// <summary>
        /// OK on success; the server's status for an API error; 0 when no answer was received.
        /// </summary>
        public HttpStatusCode StatusCode { get; }

        public HttpQueryResponse()
        {
            StatusCode = HttpStatusCode.OK;
        }

        public HttpQueryResponse(Exception error, HttpStatusCode statusCode = default)
        {
            Error = error ?? throw new ArgumentNullException(nameof(error));
            StatusCode = statusCode;
        }

        /// <summary>
        /// Throws the stored error; does nothing on success.
        /// </summary>
        public void ThrowException()
        {
            if (Error != null)
            {
                throw Error;
            }
        }
    }
}
