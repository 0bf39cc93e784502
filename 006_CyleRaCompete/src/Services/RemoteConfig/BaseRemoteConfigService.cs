/*
 * Lets subclasses load remote config once and lets other code await that load. InitializeAsync
 * runs the subclass hook and records success or the exception in a single completion source, which
 * WaitUntilInitializedAsync hands out.
 */
using System;
using System.Threading.Tasks;

namespace CyleRa.Compete.Services.RemoteConfig;

public abstract class BaseRemoteConfigService
{
    /// <summary>
    /// It completes at most once; its Task is shared by every waiter.
    /// </summary>
    private readonly TaskCompletionSource<bool> _initCompletionSource;

    protected BaseRemoteConfigService()
    {
        _initCompletionSource = new TaskCompletionSource<bool>();
    }

    public async Task InitializeAsync()
    {
        try
        {
            await InitializeRemoteConfigAsync().ConfigureAwait(continueOnCapturedContext: false);
            // The Try forms mean a second InitializeAsync call reruns the hook but can't change
            // the recorded outcome or throw.
            _initCompletionSource.TrySetResult(result: true);
        }
        catch (Exception exception)
        {
            // The exception is not rethrown to the caller here; it surfaces only to code that
            // awaits WaitUntilInitializedAsync.
            _initCompletionSource.TrySetException(exception);
        }
    }

    public Task WaitUntilInitializedAsync()
    {
        // Before InitializeAsync finishes, this task stays pending, so callers wait until it ends.
        return _initCompletionSource.Task;
    }

    protected abstract Task InitializeRemoteConfigAsync();
}
