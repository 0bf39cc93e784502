using System.Collections.Generic;
using System.Linq;

namespace Golf.Helpers
{
    /// <summary>
    /// Duplicate checks built on the counting Set, with null sources treated as empty.
    /// </summary>
    public static class LinqExtensions
    {
        /// <summary>
        /// Determines whether a sequence contains duplicate elements by using the default equality comparer to compare values.
        /// </summary>
        /// <typeparam name="TSource">The type of the elements of the input sequence.</typeparam>
        /// <param name="source">The sequence to check for duplicate elements.</param>
        /// <returns><c>true</c> if the sequence contains duplicate elements; <c>false</c> otherwise or if <paramref name="source"/> is null.</returns>
        public static bool HasDuplicates<TSource>(this IEnumerable<TSource> source)
        {
            return source.HasDuplicates(null);
        }

        /// <summary>
        /// Determines whether a sequence contains duplicate elements by using a specified <see cref="IEqualityComparer{T}"/> to compare values.
        /// </summary>
        /// <typeparam name="TSource">The type of the elements of the input sequence.</typeparam>
        /// <param name="source">The sequence to check for duplicate elements.</param>
        /// <param name="comparer">An <see cref="IEqualityComparer{T}"/> to compare values.</param>
        /// <returns><c>true</c> if the sequence contains duplicate elements; <c>false</c> otherwise or if <paramref name="source"/> is null.</returns>
        public static bool HasDuplicates<TSource>(
            this IEnumerable<TSource> source, IEqualityComparer<TSource> comparer)
        {
            if (source == null)
                return false;

            // A null comparer falls back to the default equality comparer inside Set.
            var set = new Set<TSource>(comparer);
            // Stops at the first repeated element, so the rest of the sequence is not enumerated.
            foreach (var item in source)
                if (!set.Add(item))
                    return true;

            return false;
        }

        /// <summary>
        /// Returns duplicate elements from a sequence with count by using the default equality comparer to compare values.
        /// </summary>
        /// <typeparam name="TSource">The type of the elements of the input sequence.</typeparam>
        /// <param name="source">The sequence to search for duplicate elements.</param>
        /// <returns>An <see cref="IEnumerable{T}"/> that contains the duplicate elements and their count from the source sequence.</returns>
        public static IEnumerable<KeyValuePair<TSource, int>> Duplicates<TSource>(
            this IEnumerable<TSource> source)
        {
            return source.Duplicates(null);
        }

        /// <summary>
        /// Returns duplicate elements from a sequence with count by using a specified <see cref="IEqualityComparer{T}"/> to compare values.
        /// </summary>
        /// <typeparam name="TSource">The type of the elements of the input sequence.</typeparam>
        /// <param name="source">The sequence to search for duplicate elements.</param>
        /// <param name="comparer">An <see cref="IEqualityComparer{T}"/> to compare values.</param>
        /// <returns>An <see cref="IEnumerable{T}"/> that contains the duplicate elements and their count from the source sequence.</returns>
        public static IEnumerable<KeyValuePair<TSource, int>> Duplicates<TSource>(
            this IEnumerable<TSource> source, IEqualityComparer<TSource> comparer)
        {
            // Unlike HasDuplicates, this enumerates the whole source, because every element has to
            // be counted.
            if (source == null)
                return Enumerable.Empty<KeyValuePair<TSource, int>>();

            var set = new Set<TSource>(comparer);
            foreach (var item in source)
                set.Add(item);

            // Each distinct repeated element appears once with its total count; for example, input
            // a, b, a, a gives (a, 3).
            return set.ToEnumerableWithCount();
        }
    }
}
