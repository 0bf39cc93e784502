using System;
using System.Collections.Generic;

namespace CyleRa.Compete.DeepLinking.Models
{
    /// <summary>
    /// Named values taken from a link's path, keyed by placeholder name without regard to case.
    /// </summary>
    public class UriParams : Dictionary<string, string>
    {
        public UriParams() : base(StringComparer.OrdinalIgnoreCase)
        {
        }
    }
}
