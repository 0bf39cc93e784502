/*
 * Joins a list of enum values into a separator-delimited string of their numeric values.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CyleRa.Compete.Util
{
    public static class ApiUtil
    {
        public static string ConcatenateIndex<T>(this IList<T> list, string separator = ",")
            where T : struct, IComparable, IFormattable, IConvertible
        {
            // A non-enum T returns null, and so does a null or empty list.
            if (!typeof(T).IsEnum)
            {
                return null;
            }

            list = list ?? new List<T>();
            string theValue = null;
            if (list != null && list.Count > 0)
            {
                // For an int-backed enum GetHashCode gives the underlying value, e.g. Red=1 and
                // Blue=3 give "1,3".
                var ints = list.Select(x => x.GetHashCode());
                theValue = string.Join(separator, ints);
            }

            return theValue;
        }
    }
}
