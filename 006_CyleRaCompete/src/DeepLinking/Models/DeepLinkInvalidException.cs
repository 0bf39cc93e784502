/*
 * Exception for a deep-link string that is blank or lacks a scheme or authority.
 */
using System;

namespace CyleRa.Compete.DeepLinking.Models
{
    public class DeepLinkInvalidException : Exception
    {
        public DeepLinkInvalidException()
        { }

        public DeepLinkInvalidException(string message)
            : base(message)
        { }
    }
}
