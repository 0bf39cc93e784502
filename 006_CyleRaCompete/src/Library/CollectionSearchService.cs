/*
 * Supplies the base search service with the item count of a list result, and counts a null list as
 * zero items.
 */
using System.Collections.Generic;

namespace CyleRa.Compete.Library
{
    public class CollectionSearchService<TObject> : BasicSearchService<IList<TObject>>
    {
        protected override int GetItemCount(IList<TObject> result)
        {
            if (result == null)
            {
                return 0;
            }
            
            return result.Count;
        }
    }
}
