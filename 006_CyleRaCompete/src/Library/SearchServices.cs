/*
 * Runs debounced, cancellable searches with an optional per-query result cache. Each SearchAsync
 * call cancels the token of the call before it and waits 250 ms. It checks its own token before
 * and after running the caller's delegate, so only the newest call returns a result and older ones
 * throw OperationCanceledException. Search wraps this in a fire-and-forget task that reports
 * through a callback. Subclasses decide which queries are valid and how many items a result holds.
 */
using System.Collections.Concurrent;

namespace CyleRa.Compete.Library;

public abstract class GenericSearchService<TQuery, TResult> where TResult : class
{
    public delegate void SearchResultHandler(TQuery query, TResult result);

    protected ConcurrentDictionary<TQuery, TResult> ResultsCache { get; }
    protected CancellationTokenSource? CancellationTokenSource { get; set; }
    
    protected CancellationToken CancellationToken =>
        CancellationTokenSource?.Token ?? CancellationToken.None;
    
    public bool CacheResults { get; set; }
    
    public GenericSearchService()
    {
        ResultsCache = new ConcurrentDictionary<TQuery, TResult>();
    }
    
    ~GenericSearchService()
    {
        CancelSearch();
        InvalidateCache();
    }
    
    public void Search(
        TQuery query,
        Func<Task<TResult>>? searchFunc,
        SearchResultHandler resultHandler
    )
    {
        _ = Task.Run(async () =>
        {
            try
            {
                var result = await SearchAsync(query, searchFunc);
                
                // Cancelled or failed searches are swallowed, so a superseded query never reaches
                // resultHandler.
                resultHandler?.Invoke(query, result);
            }
            catch (Exception)
            {
            }
        });
    }

    public async Task<TResult> SearchAsync(TQuery query, Func<Task<TResult>>? searchFunc)
    {
        if (searchFunc == null)
        {
            throw new ArgumentNullException(nameof(searchFunc));
        }

        ResetCancellationToken();
        var cancellationToken = CancellationToken;

        // We add a small delay after resetting the cancellation token to allow the current search to be
        // properly cancelled.
        await Task.Delay(250/* milliseconds */);
        cancellationToken.ThrowIfCancellationRequested();

        var result = default(TResult);
        
        // An invalid query skips searchFunc and, unless cancelled, returns null.
        if (IsValidQuery(query))
        {
            if (!CacheResults || !ResultsCache.TryGetValue(query, out result))
            {
                // The token is not passed to searchFunc, so a cancelled search still runs to the
                // end and the check below drops its result.
                result = await searchFunc();

                // Only non-empty results are cached, so an empty result is fetched again on the
                // next search.
                var shouldCacheResult = GetItemCount(result) > 0;

                if (CacheResults && shouldCacheResult)
                {
                    ResultsCache[query] = result;
                }
            }
        }

        cancellationToken.ThrowIfCancellationRequested();

        return result;
    }

    public void CancelSearch()
    {
        CancellationTokenSource?.Cancel();
    }

    public void InvalidateCache()
    {
        ResultsCache?.Clear();
    }

    protected void ResetCancellationToken()
    {
        CancellationTokenSource?.Cancel();
        CancellationTokenSource = new CancellationTokenSource();
    }

    public abstract bool IsValidQuery(TQuery query);
    
    protected abstract int GetItemCount(TResult result);
}

public abstract class BasicSearchService<TResult> : GenericSearchService<string, TResult> where TResult : class
{
    public int MinimumQueryLength { get; set; } = 3;

    protected BasicSearchService() : base()
    {
    }

    public override bool IsValidQuery(string? query)
    {
        // Example: "  ab " trims to "ab", length 2, which fails the default minimum of 3. The
        // cache is still keyed by the untrimmed query.
        query = query?.Trim() ?? string.Empty;
        
        return !string.IsNullOrWhiteSpace(query) && query.Length >= MinimumQueryLength;
    }
}
