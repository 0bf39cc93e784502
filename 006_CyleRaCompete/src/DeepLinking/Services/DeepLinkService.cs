/*
 * Turns a URI string into a DeepLink and announces it. TryOpenDeepLink checks the enabled flag,
 * then GetDeepLink validates the string and asks the optional UriFilter and then the injected
 * parser. ShouldOpenDeepLink can veto the result. Any exception along the way, including a veto,
 * is reported through DeepLinkError instead of escaping, and the method then returns false with a
 * null link.
 */
using CyleRa.Compete.DeepLinking.Interfaces;
using CyleRa.Compete.DeepLinking.Models;
using CyleRa.Mobile.Util.UriQuery.Parser;
using System;

namespace CyleRa.Compete.DeepLinking.Services
{
    public class DeepLinkService : IDeepLinkService
    {
        protected IDeepLinkParser DeepLinkParser { get; }

        public bool DeepLinkingEnabled { get; set; } = true;

        public DeepLinkService(
            IDeepLinkParser deepLinkParser)
        {
            DeepLinkParser = deepLinkParser ??
                throw new ArgumentNullException(nameof(deepLinkParser));
        }

        public Func<DeepLink, bool> ShouldOpenDeepLink { get; set; }

        public IUriLinkFilter UriFilter { get; set; }

        public event EventHandler<DeepLink> OpenDeepLink;
        public event EventHandler<Exception> DeepLinkError;

        public bool TryOpenDeepLink(string uriString, out DeepLink deepLink)
        {
            try
            {
                if (DeepLinkingEnabled)
                {
                    deepLink = GetDeepLink(uriString);
                    if (deepLink != null)
                    {
                        // A null predicate counts as approval, and only an explicit false cancels.
                        // A veto becomes a DeepLinkOpenCancelledException so that it reaches
                        // DeepLinkError.
                        if (!(ShouldOpenDeepLink?.Invoke(deepLink) ?? true))
                        {
                            throw new DeepLinkOpenCancelledException(deepLink);
                        }
                        OpenDeepLink?.Invoke(this, deepLink);
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                DeepLinkError?.Invoke(this, ex);
            }
            deepLink = null;
            return false;
        }

        protected virtual DeepLink GetDeepLink(string uriString)
        {
            if (string.IsNullOrWhiteSpace(uriString))
            {
                throw new DeepLinkInvalidException(
                    $"{nameof(uriString)} cannot be null or empty");
            }

            // The Uri constructor throws UriFormatException on a relative or malformed string, and
            // TryOpenDeepLink catches it like any other error.
            var uri = new Uri(uriString);

            var uriScheme = uri?.Scheme?.ToLower();
            var uriAuthority = uri?.Authority?.ToLower();

            if (uri == null ||
                string.IsNullOrWhiteSpace(uriScheme) ||
                string.IsNullOrWhiteSpace(uriAuthority))
            {
                throw new DeepLinkInvalidException(
                    $"{nameof(uriString)} has an invalid scheme, authority, and/or path");
            }

            // If the filter rejects the scheme and authority pair, the parser is never called and
            // null is returned, so TryOpenDeepLink returns false without raising DeepLinkError.
            return IsDeepLinkAllowed(uriScheme, uriAuthority) &&
                DeepLinkParser.TryParseUri(uri, out var result) ?
                    result : null;
        }

        protected virtual bool IsDeepLinkAllowed(
            string uriScheme, string uriAuthority)
        {
            // With no UriFilter set, the null-conditional chain yields null and every pair is
            // allowed.
            return UriFilter?.GetSupportedAuthorities(uriScheme)
                .Contains(uriAuthority) ?? true;
        }
    }
}
