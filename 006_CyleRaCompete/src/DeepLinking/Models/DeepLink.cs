/*
 * Pairs a link type with the parsed query that describes it.
 */
using CyleRa.Mobile.Util.UriQuery.Model;

namespace CyleRa.Compete.DeepLinking.Models
{
    public class DeepLink
    {
        public DeepLinkType Type { get; set; }

        public UriQuery Query { get; set; }
    }
}
