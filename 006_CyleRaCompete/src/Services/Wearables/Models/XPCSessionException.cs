/*
 * Wraps an XPCSessionError value in an exception so the error code travels with it. The third
 * constructor passes a null message, so Exception falls back to its default text.
 */
using System;

namespace CyleRa.Compete.Services.Wearables.Models
{
    public class XPCSessionException : Exception
    {
        /// <summary>
        /// Gets the xpc session error instance.
        /// </summary>
        public XPCSessionError Error { get; }

        public XPCSessionException(XPCSessionError error) : base()
        {
            Error = error;
        }

        public XPCSessionException(XPCSessionError error, string message) : base(message)
        {
            Error = error;
        }

        /// <summary>
        /// Only the inner exception is kept; the message text is the default one.
        /// </summary>
        public XPCSessionException(XPCSessionError error, Exception innerException) : base(null, innerException)
        {
            Error = error;
        }
    }
}
