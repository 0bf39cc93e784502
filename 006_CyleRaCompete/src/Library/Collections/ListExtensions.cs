using System.Collections.Generic;

namespace CyleRa.Compete.Library.Collections
{
    public static class ListExtensions
    {
        /// <summary>
        /// The list itself, or a new empty list in place of null.
        /// </summary>
        public static IList<T> ListOrEmpty<T>(this IList<T> list)
        {
            return list ?? new List<T>();
        }
    }
}
