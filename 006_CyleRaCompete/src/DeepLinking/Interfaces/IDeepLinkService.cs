/*
 * Deep link entry point with an enable switch, a filter predicate, open and error events, and a
 * try-open that parses a URI string.
 */
using CyleRa.Compete.DeepLinking.Models;
using System;

namespace CyleRa.Compete.DeepLinking.Interfaces
{
    public interface IDeepLinkService
    {
        bool DeepLinkingEnabled { get; set; }

        Func<DeepLink, bool> ShouldOpenDeepLink { get; set; }

        event EventHandler<DeepLink> OpenDeepLink;

        event EventHandler<Exception> DeepLinkError;

        bool TryOpenDeepLink(string uriString, out DeepLink deepLink);
    }
}
