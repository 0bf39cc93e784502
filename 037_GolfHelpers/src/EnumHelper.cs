/*
 * Builds lookup dictionaries between an enum's integer values and its names, in both directions,
 * from Enum.GetValues through a lazy iterator.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Golf.Helpers
{
    public static class EnumHelper
    {
        public static IDictionary<int, string> ToDictionary<T>() where T : Enum
        {
            var data = EnumToEnumerable<T>();

            // Enum aliases that share a value produce duplicate keys, so only the first entry
            // for each value is kept.
            var dict = data.GroupBy(x => x.Key).ToDictionary(g => g.Key, g => g.First().Value);

            return dict;
        }

        public static IDictionary<string, int> ToDictionaryStringKey<T>() where T : Enum
        {
            // Built from the value-keyed map, so when aliases share a value only the name kept
            // there appears, and the other alias names are absent as keys.
            var data = EnumHelper.ToDictionary<T>();

            var dict = data.ToDictionary(x => x.Value, x => x.Key);

            return dict;
        }

        private static IEnumerable<KeyValuePair<int, string>> EnumToEnumerable<T>() where T : Enum, IConvertible
        {
            foreach (T val in Enum.GetValues(typeof(T)))
            {
                // SafeConvertToInt32 is called without a default, so an underlying value outside
                // the int range rethrows OverflowException.
                yield return new KeyValuePair<int, string>(val.SafeConvertToInt32(), val.ToString());
            }
        }
    }

}
