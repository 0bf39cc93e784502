/*
 * Tells a URI parser which schemes and authorities are accepted, copying the lists in Constants
 * into new sets on each call.
 */
using CyleRa.Compete.DeepLinking.Util;
using CyleRa.Mobile.Util.UriQuery.Parser;
using System.Collections.Generic;
using System.Linq;

namespace CyleRa.Compete.DeepLinking.Models
{
    public class DeepLinkFilter : IUriLinkFilter
    {
        public ISet<string> GetSupportedAuthorities(string scheme)
        {
            // An unsupported scheme gets an empty set, so none of its authorities can match.
            return GetSupportedSchemes().Contains(scheme) ?
                new HashSet<string>(Constants.Authorities) : new HashSet<string>();
        }

        public ISet<string> GetSupportedSchemes()
        {
            return new HashSet<string>(Constants.Schemes);
        }
    }
}
