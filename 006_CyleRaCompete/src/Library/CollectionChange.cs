using System.Collections.Generic;

namespace CyleRa.Compete.Library
{
    /// <summary>
    /// What changed between two versions of a list: removed indices refer to the previous list,
    /// inserted indices to the newer one. A null list means none.
    /// </summary>
    public class CollectionChange
    {
        public CollectionChange(IList<int> removedIndices, IList<int> insertedIndices)
        {
            RemovedIndices = removedIndices ?? new List<int>();
            InsertedIndices = insertedIndices ?? new List<int>();
        }

        public IList<int> RemovedIndices { get; }

        public IList<int> InsertedIndices { get; }
    }
}
