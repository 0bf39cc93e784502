using System.Collections.Generic;
using System.Linq;

namespace CyleRa.Compete.Util;

public static class ArrayUtil
{
    public static IList<T> ListOrEmpty<T>(this IList<T> list)
    {
        return list ?? new List<T>();
    }

    /// <summary>
    /// Throws if the list is null; a negative index is simply false.
    /// </summary>
    public static bool IsIndexValid<T>(this IList<T> list, int index)
    {
        return index >= 0 && index < list.Count;
    }

    /// <summary>
    /// Adds to the list the items it does not contain yet, keeping the list order, and returns the same list.
    /// [remark]This method filters items against themselves
    /// [see]https://stackoverflow.com/a/957060
    /// </summary>
    public static IList<T> AddRangeDistinct<T>(this IList<T> list, IEnumerable<T> items)
    {
        // Each added item is checked against the list, so duplicates within items are also added
        // only once. Cost grows with list length times item count.
        foreach (var item in items) {

            // Uses the list's own equality, so reference types without Equals overrides compare by
            // reference.
            if (!list.Contains(item)) {
                list.Add(item);
            }
        }
        return list;
    }
}
