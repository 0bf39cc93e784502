/*
 * Keeps the last N written items in a fixed array and overwrites the oldest once it is full. start
 * marks the slot of the oldest item, and count says how many slots hold data.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace CyleRa.Compete.Library.DataProcessing
{
    /// <summary>
    /// A fixed-size window over a stream: once full, each write drops the oldest item.
    /// Enumerates from the oldest item to the newest.
    /// </summary>
    public class CircularBuffer<T> : IEnumerable<T>
    {
        private readonly T[] items;
        private int start;
        private int count;

        public CircularBuffer(int size)
        {
            if (size < 1) { throw new ArgumentOutOfRangeException(nameof(size), "must be one or more"); }
            items = new T[size];
        }

        public int Size => items.Length;

        public bool Full => count == Size;

        public void Write(T item)
        {
            // Size 3, start 0, count 3: the write lands in slot 0 over the oldest item, start
            // moves to 1, and enumeration then yields slots 1, 2, 0.
            items[(start + count) % Size] = item;
            if (Full)
            {
                start = (start + 1) % Size;
            }
            else
            {
                count++;
            }
        }

        public void Clear()
        {
            // Clears the slots so they drop their references to old items.
            Array.Clear(items, 0, items.Length);
            start = 0;
            count = 0;
        }

        public IEnumerator<T> GetEnumerator()
        {
            for (int i = 0; i < count; i++)
            {
                yield return items[(start + i) % Size];
            }
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
