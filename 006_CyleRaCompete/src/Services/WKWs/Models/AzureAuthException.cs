/*
 * Base exception for B2C authentication failures; TryAzureAuthFlowAsync wraps other errors in it
 * as the inner exception.
 */
using System;

namespace CyleRa.Compete.Services.WKWs.Models;

public class AzureAuthException : Exception
{
    public AzureAuthException() : base()
    {
    }

    public AzureAuthException(string? message) : base(message)
    {
    }

    public AzureAuthException(string? message, Exception? innerException) : base(message, innerException)
    {
    }
}
