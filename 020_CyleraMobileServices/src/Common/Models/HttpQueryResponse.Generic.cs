using System;
using System.Net;

namespace Cylera.Mobile.Services.Common.Models
{
    /// <summary>
    /// <see cref="HttpQueryResponse"/> carrying the call's result on success.
    /// </summary>
    public class HttpQueryResponse<T> : HttpQueryResponse
    {
        public T Result { get; }

        public HttpQueryResponse(T result)
        {
            Result = result;
        }

        public HttpQueryResponse(Exception error, HttpStatusCode statusCode = default) : base(error, statusCode)
        {
        }
    }
}
