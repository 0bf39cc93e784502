using System;

namespace CyleRa.Compete.Util
{
    /// <summary>
    /// Uri helpers that tolerate missing values.
    /// </summary>
    public static class UriUtil
    {
        /// <summary>
        /// Percent-decodes a path or query value; null stays null.
        /// </summary>
        public static string UnescapeDataString(string value) => value == null ? null : Uri.UnescapeDataString(value);
    }
}
