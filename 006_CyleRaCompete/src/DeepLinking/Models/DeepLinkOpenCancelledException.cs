/*
 * Exception carrying the deep link that a ShouldOpenDeepLink check refused, so error handlers can
 * inspect it.
 */
using System;

namespace CyleRa.Compete.DeepLinking.Models
{
    public class DeepLinkOpenCancelledException : Exception
    {
        public DeepLink CancelledDeepLink { get; protected set; }

        public DeepLinkOpenCancelledException(DeepLink deepLink)
        {
            CancelledDeepLink = deepLink;
        }
    }
}
