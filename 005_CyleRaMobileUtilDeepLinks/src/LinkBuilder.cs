/*
 * Joins a base URL and a relative path with exactly one slash between them. Whitespace and
 * trailing slashes are trimmed from the base once, and whitespace and leading slashes from each
 * path.
 */
using System;

namespace CyleRa.Mobile.Util.DeepLinks
{
    public class LinkBuilder
    {
        public const string UrlSchemeHttps = "https"; //no http
        public string BaseUrl { get; protected set; }

        public LinkBuilder(string baseUrl)
        {
            BaseUrl = SanitizeBaseUrl(baseUrl ?? throw new ArgumentNullException(nameof(baseUrl)));
        }
        public string GetAbsoluteUrl(string relativeUrl)
        {
            // A null relative URL stays null after sanitizing, and string.Join treats it as empty,
            // which yields the base plus a trailing slash.
            return string.Join("/", BaseUrl, SanitizeRelativeUrl(relativeUrl));
        }

        public string GetAbsoluteUrl(string relativeUrlFormat, params string[] args)
        {
            return GetAbsoluteUrl(string.Format(relativeUrlFormat, args));
        }

        public static string SanitizeBaseUrl(string baseUrl)
        {
            baseUrl = baseUrl?.Trim();
            baseUrl = baseUrl?.TrimEnd('/');
            return baseUrl;
        }

        public static string SanitizeRelativeUrl(string relativeUrl)
        {
            relativeUrl = relativeUrl?.Trim();
            relativeUrl = relativeUrl?.TrimStart('/');
            return relativeUrl;
        }
    }
}
