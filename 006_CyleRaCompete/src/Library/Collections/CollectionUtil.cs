using System;
using System.Collections.Generic;

namespace CyleRa.Compete.Library.Collections
{
    public static class CollectionUtil
    {
        /// <summary>
        /// Compares the lists by key, not by position. It returns null when either list is null or
        /// nothing was added or removed. Items that only moved are not reported.
        /// </summary>
        public static CollectionChange GetCollectionChange<T>(IList<T> previousList, IList<T> newerList, Func<T, string> getItemKey)
        {
            if ((previousList == null) || (newerList == null))
            {
                return null;
            }

            var getKey = new Func<T, string>(
                obj =>
                {
                    var key = getItemKey?.Invoke(obj);

                    if (key == null)
                    {
                        throw new NullReferenceException($"{nameof(getItemKey)} cannot return a null value");
                    }

                    return key;
                });

            var removedIndeces = new List<int>();
            var insertedIndeces = new List<int>();

            var previousItems = new Dictionary<string, int>();

            // Find all the current items that we may have in the previous list
            for (int previousIndex = 0; previousIndex < previousList.Count; ++previousIndex)
            {
                var key = getKey(previousList[previousIndex]);
                // Duplicate keys in the previous list make Add throw.
                previousItems.Add(key, previousIndex);
            }

            // See if the current list items are already in the previous list, otherwise add it to the list of inserted indeces
            for (int newerIndex = 0; newerIndex < newerList.Count; ++newerIndex)
            {
                var key = getKey(newerList[newerIndex]);
                if (previousItems.TryGetValue(key, out int foundIndex))
                {
                    previousItems.Remove(key);
                }
                else
                {
                    // Indices refer to the newer list. Removed indices refer to the previous list.
                    insertedIndeces.Add(newerIndex);
                }
            }

            // The keys leftover in the previous items dictionary represent all the items removed
            foreach (var key in previousItems.Keys)
            {
                if (previousItems.TryGetValue(key, out int foundIndex))
                {
                    removedIndeces.Add(foundIndex);
                }
            }

            if ((removedIndeces.Count == 0) && (insertedIndeces.Count == 0))
            {
                // If there are no removed and no inserted, the list did not change at all
                return null;
            }

            return new CollectionChange(removedIndeces, insertedIndeces);
        }
    }
}
