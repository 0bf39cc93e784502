/*
 * Event data for a failed response: the exception plus an optional HTTP status, and IsApiError is
 * true whenever a status is present.
 */
using System;
using System.Net;

namespace Cylera.Social.Services
{
	public class ResponseErrorEventArgs : EventArgs
	{
		public Exception Error { get; protected set; }
		public HttpStatusCode? StatusCode { get; protected set; }
		public bool IsApiError => StatusCode != null;

		public ResponseErrorEventArgs( Exception error, HttpStatusCode? statusCode = null ) 
		{
			Error = error;
			StatusCode = statusCode;
		}
	}
}
