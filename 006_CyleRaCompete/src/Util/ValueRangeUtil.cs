using System;

namespace CyleRa.Compete.Util
{
    /// <summary>
    /// Keeps values within bounds.
    /// </summary>
    public static class ValueRangeUtil
    {
        /// <summary>
        /// Returns <paramref name="min"/> below the range, <paramref name="max"/> above it, else the
        /// value itself.
        /// </summary>
        public static T ConstrainToRange<T>(this T value, T min, T max) where T : IComparable<T>
        {
            if (value.CompareTo(min) < 0)
            {
                return min;
            }

            return value.CompareTo(max) > 0 ? max : value;
        }
    }
}
