/*
 * Checks a two-item Tuple against two values with Equals; Item2 is compared only if Item1 matches.
 */
using System;
namespace CyleRa.Compete.Util
{
    public static class CompareTuple {
        public static bool Compare<T1, T2>(this Tuple<T1, T2> value, T1 v1, T2 v2)
        {
            if (value.Item1.Equals(v1)){
                return value.Item2.Equals(v2);
            } else {
                return false;
            }
        }
    }
}
