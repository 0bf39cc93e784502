/*
 * Runs searches on the thread pool and caches non-empty results per trimmed query string. Search
 * checks the query function and returns at once; results reach the callback later on a background
 * thread. Errors thrown by the callback are caught and discarded.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Cylera.Social.Services
{
	public class SearchService<T, J> where T : IList<J>
	{
		protected int minCharCount;
		protected string lastQuery;

		public IDictionary<string, T> QueryMap { get; protected set; }

		public SearchService( int minCharCount = 3 ) 
		{
			this.minCharCount = minCharCount;
			QueryMap = new ConcurrentDictionary<string, T>();
		}

		public void Search( string query, Func<Task<T>> queryFunc, Action<string, T> callbackAction, bool useCache = true )
		{
			if( queryFunc == null ) throw new ArgumentNullException( nameof( queryFunc ) );

			_ = Task.Run( () => SearchAsync( query, queryFunc, callbackAction, useCache ) );
		}

		protected virtual async Task SearchAsync( string query, Func<Task<T>> queryFunc, Action<string, T> callbackAction, bool useCache )
		{
			try
			{
				query = query?.Trim();

				// After trimming, queries shorter than minCharCount produce no callback; with the
				// default of 3, " ab " becomes "ab" and is ignored.
				bool validQuery =
					!string.IsNullOrWhiteSpace( query ) &&
					query.Length >= minCharCount;

				if( validQuery )
				{
					lastQuery = query;

					// With useCache off, the cache is neither read nor written.
					if( !useCache || !QueryMap.TryGetValue( query, out T results ) )
					{
						// A failing query function yields default, so the callback receives null.
						try { results = await queryFunc(); } catch { results = default; }

						bool hasResults = results?.Count > 0;

						// Null or empty results are not cached, so the same query runs again next
						// time.
						if( useCache && hasResults ) { QueryMap[ query ] = results; }
					}

					// The callback can receive null results when queryFunc returns null or throws.
					callbackAction?.Invoke( query, results );
				}
			}
			catch { }
		}

		public virtual void InvalidateCache()
		{
			// Replaces the dictionary instead of clearing it; any code still holding the old
			// QueryMap reference keeps the old entries.
			QueryMap = new ConcurrentDictionary<string, T>();
		}
	}
}
