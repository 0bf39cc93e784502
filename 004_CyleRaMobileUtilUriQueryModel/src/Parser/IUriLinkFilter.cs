using System.Collections.Generic;

namespace CyleRa.Mobile.Util.UriQuery.Parser
{
    /// <summary>
    /// The schemes, and per scheme the authorities, whose links the app accepts.
    /// </summary>
    public interface IUriLinkFilter
    {
        ISet<string> GetSupportedSchemes();

        ISet<string> GetSupportedAuthorities(string scheme);
    }
}
