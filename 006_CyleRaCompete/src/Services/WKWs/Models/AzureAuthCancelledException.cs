/*
 * Marks an authentication that was cancelled or whose result a hook rejected; being an
 * AzureAuthException, it must be caught first.
 */
using System;

namespace CyleRa.Compete.Services.WKWs.Models;

public class AzureAuthCancelledException : AzureAuthException
{
    public AzureAuthCancelledException() : base()
    {
    }

    public AzureAuthCancelledException(string? message) : base(message)
    {
    }

    public AzureAuthCancelledException(string? message, Exception? innerException) : base(message, innerException)
    {
    }
}
