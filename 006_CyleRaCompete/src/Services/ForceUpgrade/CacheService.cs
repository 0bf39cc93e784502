using System;
using System.Diagnostics.CodeAnalysis;
using System.Reactive.Threading.Tasks;
using System.Threading.Tasks;
using Akavache;
using Cylera.Mobile.Force.Upgrade.Provider.Cache;

namespace CyleRa.Compete.Services.ForceUpgrade
{
	/// <summary>
	/// The cache service for the Force Upgrade Provider
	/// </summary>
	[SuppressMessage( "StyleCop.CSharp.DocumentationRules", "SA1649:File name must match first type name", Justification = "Reviewed." )]
	public class CacheService : ICacheService
	{
		#region CacheLocation Members

		/// <summary>
		/// source for the cache
		/// </summary>
		private IBlobCache Cache { get; set; }

		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="CacheService"/> class.
		/// </summary>
		/// <param name="cache">The cache.</param>
		public CacheService( IBlobCache cache )
		{
			// The location argument taken by every member below is never read; all calls go to
			// this one blob cache.
			this.Cache = cache;
		}

		#endregion

		#region ICacheService Members

		/// <summary>
		/// Gets the or fetch object.
		/// </summary>
		/// <typeparam name="T">Thee type of object to get</typeparam>
		/// <param name="key">The key.</param>
		/// <param name="fetchFunction">The fetch function.</param>
		/// <param name="location">The location.</param>
		/// <param name="expiry">The expiry.</param>
		/// <returns>
		/// Task of T
		/// </returns>
		public async Task<T> GetOrFetchObjectAsync<T>( string key, Func<Task<T>> fetchFunction, CacheLocation location, DateTimeOffset? expiry = null )
		{
			// The fetch function runs only when the key is absent or expired, and its result is
			// stored with the given expiry; a null expiry leaves the entry without one.
			return await Cache.GetOrFetchObject( key, fetchFunction, expiry ).ToTask();
		}

		/// <summary>
		/// Gets the object.
		/// </summary>
		/// <typeparam name="T">the type of object to get</typeparam>
		/// <param name="key">The key.</param>
		/// <param name="location">The location.</param>
		/// <returns>
		/// Task of T
		/// </returns>
		public async Task<T> GetObjectAsync<T>( string key, CacheLocation location )
		{
			// Akavache reports a missing key as a KeyNotFoundException through the observable, so
			// awaiting here throws rather than returning default.
			return await Cache.GetObject<T>( key ).ToTask();
		}

		/// <summary>
		/// Gets the or create object.
		/// </summary>
		/// <typeparam name="T">The type of object to get</typeparam>
		/// <param name="key">The key.</param>
		/// <param name="fetchFunc">The fetch function.</param>
		/// <param name="location">The location.</param>
		/// <param name="absoluteExpiration">The absolute expiration.</param>
		/// <returns>
		/// an observable of type T
		/// </returns>
		public IObservable<T> GetOrCreateObject<T>( string key, Func<T> fetchFunc, CacheLocation location, DateTimeOffset? absoluteExpiration = null )
		{
			// Returned as a cold observable without ToTask, so nothing happens until a caller
			// subscribes.
			return Cache.GetOrCreateObject( key, fetchFunc, absoluteExpiration );
		}

		/// <summary>
		/// Inserts the object.
		/// </summary>
		/// <typeparam name="T">The type to insert</typeparam>
		/// <param name="key">The key.</param>
		/// <param name="value">The value.</param>
		/// <param name="location">The location.</param>
		/// <param name="expiry">The expiry.</param>
		/// <returns>
		/// a Task
		/// </returns>
		public async Task InsertObject<T>( string key, T value, CacheLocation location, DateTimeOffset? expiry = null )
		{
			await Cache.InsertObject( key, value, expiry ).ToTask();
		}

		/// <summary>
		/// Invalidates the async.
		/// </summary>
		/// <param name="key">The key.</param>
		/// <param name="location">The location.</param>
		/// <returns>
		/// a Task
		/// </returns>
		public async Task InvalidateAsync( string key, CacheLocation location )
		{
			// Invalidate removes the raw key, while InvalidateObject below removes the entry
			// stored for type T under that key, so the two suit entries written in different ways.
			await Cache.Invalidate( key ).ToTask();
		}

		/// <summary>
		/// Invalidates the object async.
		/// </summary>
		/// <typeparam name="T">The type to be invalidated</typeparam>
		/// <param name="key">The key.</param>
		/// <param name="location">The location.</param>
		/// <returns>
		/// a task
		/// </returns>
		public async Task InvalidateObjectAsync<T>( string key, CacheLocation location )
		{
			await Cache.InvalidateObject<T>( key ).ToTask();
		}

		/// <summary>
		/// Flushes the cache
		/// </summary>
		/// <param name="location">The location.</param>
		/// <returns>
		/// a task
		/// </returns>
		public async Task FlushAsync( CacheLocation location )
		{
			// Flush writes pending data to storage; it does not empty the cache.
			await Cache.Flush().ToTask();
		}

		#endregion
	}
}
