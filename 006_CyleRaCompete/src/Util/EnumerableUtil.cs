/*
 * Lazily yields the first element seen for each key from keySelector, in source order; each
 * enumeration starts with a new key set.
 */
using System;
using System.Collections.Generic;

namespace CyleRa.Compete.Util
{
    // Based on: https://stackoverflow.com/a/41418260
    public static class EnumerableUtil
    {
        public static IEnumerable<TSource> DistinctBy<TSource, TKey>(this IEnumerable<TSource> source, Func<TSource, TKey> keySelector)
        {
            var knownKeys = new HashSet<TKey>();
            foreach (var element in source)
            {
                if (knownKeys.Add(keySelector(element)))
                {
                    yield return element;
                }
            }
        }
    }
}
