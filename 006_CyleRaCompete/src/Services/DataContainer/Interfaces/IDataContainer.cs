/*
 * A keyed store that holds values of any type: Put stores a value under a key, TryGet reads it
 * back as the type the caller asks for, and Remove and Clear drop entries. Each container reports
 * its DataPolicy so that callers can tell which read policy it follows.
 */
using System;

namespace CyleRa.Compete.Services.DataContainer.Interfaces
{
    /// <summary>
    /// Read policies a container can follow; Default is the zero value, so it applies when no
    /// policy is chosen.
    /// </summary>
    public enum DataPolicy
    {
        Default,
        RemoveAfterFirstRead
    }

    public interface IDataContainer<TKey>
    {
	    DataPolicy DataPolicy { get; }

        bool ContainsKey(TKey key);

        /// <summary>
        /// Try get data out of the container
        /// </summary>
        /// <param name="key">The identifier that the data was put in with</param>
        /// <param name="data">The data that was associated with the key. Null if the key is not in the container</param>
        /// <typeparam name="TValue">The type of the data expected for the given key</typeparam>
        /// <returns>true if the data is not null, false otherwise</returns>
        /// <exception cref="InvalidCastException">If the type of the data associated with the key is different than what was requested</exception>
        bool TryGet<TValue>(TKey key, out TValue data);

        /// <summary>
        /// Unless overwriteExisting is passed as false, the caller asks for any entry already
        /// stored under the key to be replaced.
        /// </summary>
        void Put<TValue>(TValue data, TKey key, bool overwriteExisting = true);

	    void Remove(TKey key);

	    void Clear();
    }
}
