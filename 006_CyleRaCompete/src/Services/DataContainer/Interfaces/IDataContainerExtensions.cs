using System.Collections.Generic;

namespace CyleRa.Compete.Services.DataContainer.Interfaces
{
	/// <summary>
	/// Defines extension methods that may be used in conjunction with the <see cref="IDataContainer{TKey}"/> interface
	/// </summary>
	public static class IDataContainerExtensions
	{
		/// <summary>
		/// Gets the data associated with the specified key
		/// </summary>
		/// <typeparam name="TKey">the data type of the container key</typeparam>
		/// <typeparam name="TValue">the target type of the container value</typeparam>
		/// <param name="key">the container key</param>
		/// <returns>the data if the key was found, otherwise an exception is thrown</returns>
		/// <exception cref="KeyNotFoundException">thrown when the requested key was not found in the container</exception>
		public static TValue Get<TKey, TValue>( this IDataContainer<TKey> dataContainer, TKey key )
		{
			TValue temp;
			// Also fails when the stored value is not of type TValue, which is reported as a
			// missing key.
			if ( dataContainer.TryGet<TValue>( key, out temp ) )
			{
				return temp;
			}
			
			// A null key would already have thrown in TryGet, so key is not null here.
			throw new KeyNotFoundException( $"Value for key `{key}` does not exist. Did you forget to insert the value in the data container?" );
		}


		/// <summary>
		/// Gets the data with the specified type as a key
		/// </summary>
		/// <typeparam name="TValue">the key and data type</typeparam>
		/// <returns>the data value if the key was found, otherwise an exception is thrown</returns>
		/// <exception cref="KeyNotFoundException">thrown when the requested key was not found in the container</exception>
		public static TValue Get<TValue>( this IDataContainer dataContainer )
		{
			// assume the data type name as a key
			var key = typeof(TValue).FullName;
			// The cast throws InvalidCastException when the container does not also implement
			// IDataContainer<string>.
			return ( ( IDataContainer<string> )dataContainer ).Get<string, TValue>( key );
		}

		/// <summary>
		/// Contains the type as key.
		/// </summary>
		/// <typeparam name="TValue">The type of the value.</typeparam>
		/// <param name="dataContainer">The data container.</param>
		public static bool Contains<TValue>( this IDataContainer dataContainer )
		{
			return dataContainer.ContainsKey( typeof( TValue ).FullName );
		}

		/// <summary>
		/// Tries to get value with the key type.
		/// </summary>
		/// <typeparam name="TValue">The type provided by user, this will be used as key.</typeparam>
		/// <param name="dataContainer">The data container.</param>
		/// <param name="value">The value with specified type.</param>
		/// <returns>true if an object with the specified key exists and is of the specified type or can be converted to the type, otherwise false</returns>
		public static bool TryGet<TValue>( this IDataContainer dataContainer, out TValue value )
		{
			// Uses the exact static type: a value put as a derived type is not found under its
			// base type.
			return ( ( IDataContainer<string> )dataContainer ).TryGet<TValue>( typeof( TValue ).FullName , out value );
		}

		/// <summary>
		/// Inserts the data into the container using the type name as the key
		/// </summary>
		/// <typeparam name="TValue">the data type to save</typeparam>
		/// <param name="dataContainer">the data container</param>
		/// <param name="data">the data value to insert</param>
		/// <param name="overwriteExisting">whether or not to overwrite existing values</param>
		public static void Put<TValue>( this IDataContainer dataContainer, TValue data, bool overwriteExisting = true )
		{
			// assume the data type name as a key
			string key = typeof(TValue).FullName;
			( ( IDataContainer<string> )dataContainer ).Put<TValue>( data, key, overwriteExisting );
		}

		/// <summary>
		/// Removes the object in the container that matches the type signature
		/// </summary>
		/// <typeparam name="TValue">the value type and key</typeparam>
		public static void Remove<TValue>( this IDataContainer dataContainer )
		{
			// assume the data type name as a key
			var key = typeof(TValue).FullName;
			// Keys match only values put under this exact type name.
			dataContainer.Remove( key );
		}
	}
}
