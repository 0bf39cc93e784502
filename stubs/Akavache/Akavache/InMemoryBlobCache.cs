// Stands in for Akavache's InMemoryBlobCache: entries live in this process only.
using System;
using System.Collections.Generic;
using System.Reactive;
using System.Reactive.Linq;

namespace Akavache
{
    public class InMemoryBlobCache : ISecureBlobCache
    {
        /// <summary>
        /// One stored value and the moment it stops being served (null: never).
        /// </summary>
        public class Entry
        {
            public byte[] Value { get; set; }

            public DateTimeOffset? Expires { get; set; }
        }

        protected readonly object Gate = new object();

        protected Dictionary<string, Entry> Entries = new Dictionary<string, Entry>();

        public IObservable<Unit> Insert(string key, byte[] data, DateTimeOffset? absoluteExpiration = null)
        {
            if (key == null)
            {
                return Observable.Throw<Unit>(new ArgumentNullException(nameof(key)));
            }
            lock (Gate)
            {
                Entries[key] = new Entry { Value = data, Expires = absoluteExpiration };
                return Save();
            }
        }

        public IObservable<byte[]> Get(string key)
        {
            lock (Gate)
            {
                if (key != null && Entries.TryGetValue(key, out var entry))
                {
                    // Expiry is judged by the system clock in this stub, unlike Akavache, whose
                    // InMemoryBlobCache takes an IScheduler and compares against that scheduler's
                    // Now.
                    if (entry.Expires == null || entry.Expires > DateTimeOffset.Now)
                    {
                        return Observable.Return(entry.Value);
                    }
                    Entries.Remove(key);
                    Save();
                }
            }
            return Observable.Throw<byte[]>(new KeyNotFoundException($"The given key '{key}' was not present in the cache."));
        }

        public IObservable<Unit> Invalidate(string key)
        {
            lock (Gate)
            {
                return key != null && Entries.Remove(key) ? Save() : Observable.Return(Unit.Default);
            }
        }

        public IObservable<Unit> Flush()
        {
            lock (Gate)
            {
                return Save();
            }
        }

        /// <summary>
        /// Persists the entries; called under <see cref="Gate"/>. Memory only here.
        /// </summary>
        protected virtual IObservable<Unit> Save()
        {
            return Observable.Return(Unit.Default);
        }
    }
}
