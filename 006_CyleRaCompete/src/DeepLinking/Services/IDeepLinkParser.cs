/*
 * Parses a Uri into a DeepLink, returning a bool with the result as out value.
 */
using CyleRa.Compete.DeepLinking.Models;
using System;

namespace CyleRa.Compete.DeepLinking.Services
{
    public interface IDeepLinkParser
    {
        bool TryParseUri(Uri uri, out DeepLink deepLink);
    }
}
