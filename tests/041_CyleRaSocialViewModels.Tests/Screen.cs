using System;
using System.Threading.Channels;
using System.Threading.Tasks;

/// <summary>
/// What a screen shows, one line per view-manager callback, awaited in order; main-thread work runs inline.
/// </summary>
internal abstract class Screen
{
    private readonly Channel<string> shown = Channel.CreateUnbounded<string>();

    protected void Show(string what) => shown.Writer.TryWrite(what);

    public async Task<string> NextAsync() => await shown.Reader.ReadAsync().AsTask().WaitAsync(TimeSpan.FromSeconds(20));

    /// <summary>The next line that starts with prefix, skipping others.</summary>
    public async Task<string> NextAsync(string prefix)
    {
        while (true)
        {
            var line = await NextAsync();
            if (line.StartsWith(prefix)) return line;
        }
    }

    public void InvokeActionOnMainThread(Action action) => action();

    public void IsBusy(object sender, bool isBusy)
    {
    }

    public void OnError(object sender, Exception error) => Show("error: " + error.Message);

    public void OnError(object sender, string message) => Show("error: " + message);
}
