// Stands in for Akavache's IBlobCache: a key/value store of byte arrays with an optional expiry.
using System;
using System.Reactive;

namespace Akavache
{
    public interface IBlobCache
    {
        /// <summary>
        /// Stores <paramref name="data"/> under <paramref name="key"/>; the work is done before the call returns.
        /// </summary>
        IObservable<Unit> Insert(string key, byte[] data, DateTimeOffset? absoluteExpiration = null);

        /// <summary>
        /// Yields the bytes under <paramref name="key"/>, or fails with KeyNotFoundException when missing or expired.
        /// </summary>
        IObservable<byte[]> Get(string key);

        IObservable<Unit> Invalidate(string key);

        /// <summary>
        /// Writes pending entries to storage; removes nothing.
        /// </summary>
        IObservable<Unit> Flush();
    }
}
