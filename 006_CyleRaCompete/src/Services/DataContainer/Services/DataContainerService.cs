using System.Collections;
using System.Diagnostics.CodeAnalysis;
using CyleRa.Compete.Services.DataContainer.Interfaces;

namespace CyleRa.Compete.Services.DataContainer.Services
{
	/// <summary>
	/// A memory cache based implementation of the data container interface
	/// </summary>
	public class DataContainerService : IDataContainer, IDataContainer<string>
	{
		#region Fields

		/// <summary>
		/// Gets the cache.
		/// </summary>
		/// <value>
		/// The cache.
		/// </value>
		protected Hashtable Cache { get; }

		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="DataContainerService"/> class.
		/// </summary>
		/// <param name="dataPolicy">The data policy.</param>
		public DataContainerService( DataPolicy dataPolicy )
		{
			// set additional values
			this.DataPolicy = dataPolicy;

			// create cache
			this.Cache = new Hashtable();
		}
		#endregion

		#region Methods

		/// <inheritdoc/>
		public virtual void Dispose()
		{
			// Dispose only empties the table; the instance can still be used afterwards.
			this.Cache.Clear();
		}

		/// <summary>
		/// Gets the cache policy.
		/// </summary>
		public DataPolicy DataPolicy { get; }

		/// <summary>
		/// Determines whether the specified key contains key.
		/// </summary>
		/// <param name="key">The key.</param>
		/// <returns>
		/// <c>true</c> if the specified key contains key; otherwise, <c>false</c>.
		/// </returns>
		public bool ContainsKey( string key )
		{
			return this.Cache.ContainsKey( key );
		}

		/// <summary>
		/// Tries the get.
		/// </summary>
		/// <typeparam name="T">The target type</typeparam>
		/// <param name="key">The key.</param>
		/// <param name="data">The returned data.</param>
		/// <returns>true if the object is found and <paramref name="data" /> was set; false otherwise.</returns>
		[SuppressMessage( "Microsoft.Design", "CA1031", MessageId = "DoNotCatchGeneralExceptionTypes", Justification = "Reviewed" )]
		public bool TryGet<T>( string key, out T data )
		{
			data = default( T );

			// Hashtable throws ArgumentNullException on a null key.
			if ( this.Cache.ContainsKey( key ) )
			{
				// try to convert present object to the desired type
				var temp = this.Cache[key];
				// A stored null fails the type test, so it reads as absent and is left in place; a
				// value of the wrong type also returns false and stays.
				if ( temp is T )
				{
					// apply explicit policy before further handling
					this.EffectPolicyAfterRead( key );

					data = ( T )temp;
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Putting the specified object into the cache with the associated key.
		/// </summary>
		/// <typeparam name="T">The type of data</typeparam>
		/// <param name="data">The data to save</param>
		/// <param name="key">The key.</param>
		/// <param name="overwriteExisting">if set to <c>true</c> [overwrite existing] values.</param>
		public void Put<T>( T data, string key, bool overwriteExisting = false )
		{
			// By default an existing key is kept and the new value silently dropped.
			if ( !this.Cache.ContainsKey( key ) || overwriteExisting )
			{
				this.Cache[key] = data;

				// apply explicit policy after adding
				this.EffectPolicyAfterWrite( key );
			}
		}

		/// <summary>
		/// Removes the specified key.
		/// </summary>
		/// <param name="key">The key.</param>
		public void Remove( string key )
		{
			// Hashtable.Remove already ignores a missing key, so the check only skips the call.
			if ( this.Cache.ContainsKey( key ) )
			{
				this.Cache.Remove( key );
			}
		}

		/// <summary>
		/// Clears this instance.
		/// </summary>
		public void Clear()
		{
			this.Cache.Clear();
		}

		/// <summary>
		/// Perform action specified by policy given that a read operation has succeeded.
		/// </summary>
		/// <param name="key">The key used to the last successful read operation.</param>
		protected virtual void EffectPolicyAfterRead( string key )
		{
			if ( this.DataPolicy == DataPolicy.RemoveAfterFirstRead )
			{
				this.Remove( key );
			}
		}

		/// <summary>
		/// Perform action specified by policy given that a write operation has completed.
		/// </summary>
		/// <param name="key">The key used in the last successful write operation.</param>
		protected virtual void EffectPolicyAfterWrite( string key )
		{
		}
		#endregion
	}
}
