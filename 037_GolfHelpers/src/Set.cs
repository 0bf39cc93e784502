/*
 * A hash set that also counts how many times each equal element was added, used by the duplicate
 * queries in LinqExtensions. Elements sit in a slot array in insertion order, and each bucket
 * holds a one-based index of the newest slot in its chain, with 0 meaning empty. Each slot links
 * to the previous slot in its chain, and -1 ends the chain. Add either increments an existing
 * slot's count or appends a new slot, growing both arrays when the slot array is full.
 */
using System.Collections.Generic;
using System.Linq;

namespace Golf.Helpers
{
    /// <summary>
    /// Provides a simple hash-based collection with value semantics (set) that counts how often each element was added.
    /// </summary>
    /// <typeparam name="TElement">The type of the elements in this set.</typeparam>
    internal sealed class Set<TElement>
    {
        private readonly IEqualityComparer<TElement> _comparer;

        private int[] _buckets;
        private Slot[] _slots;
        private int _count;

        public Set(IEqualityComparer<TElement> comparer)
        {
            _comparer = comparer ?? EqualityComparer<TElement>.Default;
            // Both arrays start with 7 entries, and Resize grows them to 15, then 31, and so on.
            _buckets = new int[7];
            _slots = new Slot[7];
        }

        public bool Add(TElement value)
        {
            var hashCode = InternalGetHashCode(value);

            // Walks only the chain for this hash's bucket; a match counts as a repeat and leaves
            // the set's size unchanged.
            for (int i = _buckets[hashCode % _buckets.Length] - 1; i >= 0; i = _slots[i]._next)
            {
                if (_slots[i]._hashCode == hashCode && _comparer.Equals(_slots[i]._value, value))
                {
                    _slots[i]._count++;
                    return false;
                }
            }

            if (_count == _slots.Length)
                Resize();

            int index = _count;
            _count++;
            int bucket = hashCode % _buckets.Length;
            _slots[index]._hashCode = hashCode;
            _slots[index]._value = value;
            // The new slot becomes the head of its bucket's chain and points at the previous head,
            // or at -1 for an empty bucket.
            _slots[index]._next = _buckets[bucket] - 1;
            _slots[index]._count = 1;
            _buckets[bucket] = index + 1;
            return true;
        }

        private void Resize()
        {
            // checked turns an int overflow in the new size into OverflowException instead of a
            // negative array length.
            int newSize = checked(_count * 2 + 1);

            int[] newBuckets = new int[newSize];
            Slot[] newSlots = new Slot[newSize];

            System.Array.Copy(_slots, 0, newSlots, 0, _count);

            // Bucket indices depend on the array length, so every chain is rebuilt from the copied
            // slots rather than copied from the old buckets.
            for (int i = 0; i < _count; i++)
            {
                int bucket = newSlots[i]._hashCode % newSize;
                newSlots[i]._next = newBuckets[bucket] - 1;
                newBuckets[bucket] = i + 1;
            }

            _buckets = newBuckets;
            _slots = newSlots;
        }

        struct Slot
        {
            internal int _hashCode;
            internal int _next;
            internal TElement _value;
            internal int _count;
        }

        public TElement[] ToArray()
        {
            TElement[] array = new TElement[_count];
            for (int i = 0; i != array.Length; ++i)
            {
                array[i] = _slots[i]._value;
            }
            return array;
        }

        public List<TElement> ToList()
        {
            int length = _count;
            var list = new List<TElement>(length);
            for (int i = 0; i != length; ++i)
            {
                list.Add(_slots[i]._value);
            }
            return list;
        }

        public IEnumerable<KeyValuePair<TElement, int>> ToEnumerableWithCount()
        {
            // Unused slots past _count have a count of 0, so the filter drops them too; for the
            // items a, b, a this yields only (a, 2).
            return _slots.Where(x => x._count > 1).Select(x => new KeyValuePair<TElement, int>(x._value, x._count));
        }

        public int Count
        {
            get
            {
                return _count;
            }
        }

        public void UnionWith(IEnumerable<TElement> other)
        {
            foreach (TElement item in other)
            {
                Add(item);
            }
        }

        int InternalGetHashCode(TElement value)
        {
            // Clearing the sign bit keeps the modulo bucket index non-negative, and null hashes to
            // 0.
            return (value == null) ? 0 : _comparer.GetHashCode(value) & 0x7FFFFFFF;
        }
    }
}
