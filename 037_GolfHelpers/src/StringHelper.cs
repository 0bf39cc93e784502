/*
 * String helpers in which a null or empty first argument matches only a null or empty second
 * argument. SubstringSafe returns the input itself when the requested range reaches its end.
 */
using System;
using System.Linq;

namespace Golf.Helpers
{
    public static class StringHelper
    {
        public static string SubstringSafe(this string s, int startIndex, int length)
        {
            // For example, "golf".SubstringSafe(0, 4) gives 4 <= 4, so s itself is returned
            // without calling Substring.
            if (s.Length <= startIndex + length)
                return s;

            return s.Substring(startIndex, length);
        }

        public static bool StartsWith(string a, string b)
        {
            if (string.IsNullOrEmpty(a) == true)
            {
                if (string.IsNullOrEmpty(b) == true)
                    return true;

                return false;
            }
            
            // The string overload of StartsWith compares with the current culture, while Contains
            // is ordinal. A null b throws ArgumentNullException here.
            return a.StartsWith(b);
        }

        public static bool EndsWith(string a, string b)
        {
            if (string.IsNullOrEmpty(a) == true)
            {
                if (string.IsNullOrEmpty(b) == true)
                    return true;

                return false;
            }

            return a.EndsWith(b);
        }

        public static bool Contains(string a, string b)
        {
            if (string.IsNullOrEmpty(a) == true)
            {
                if (string.IsNullOrEmpty(b) == true)
                    return true;

                return false;
            }

            return a.Contains(b);
        }
    }
}
