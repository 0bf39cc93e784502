using System;
using System.Threading.Channels;
using System.Threading.Tasks;

/// <summary>
/// What a screen shows, one line per view-manager callback, awaited in order.
/// </summary>
internal abstract class Screen
{
    private readonly Channel<string> shown = Channel.CreateUnbounded<string>();

    protected void Show(string what) => shown.Writer.TryWrite(what);

    public async Task<string> NextAsync() => await shown.Reader.ReadAsync().AsTask().WaitAsync(TimeSpan.FromSeconds(20));

    public void IsBusy(bool busy)
    {
    }

    public void OnError(Exception error) => Show("error: " + error.Message);

    public void OnInitialized()
    {
    }

    public void RunOnMainThread(Action action) => action();
}
