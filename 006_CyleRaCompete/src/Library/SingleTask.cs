/*
 * Lets callers share one in-flight task. While a task started by RunOrWaitAsync is still running,
 * later calls get that same task instead of starting another. Once it finishes, new calls are
 * refused for CooldownPeriod seconds. The non-generic SingleTask adapts a plain Task delegate to
 * the generic form.
 */
namespace CyleRa.Compete.Library;

public class SingleTask<TResult>
{
    private readonly object @lock = new object();
    
    protected Task<TResult>? Task { get; set; }
    
    protected DateTime? LastRun { get; set; }

    public double CooldownPeriod { get; set; }

    public Task<TResult>? RunOrWaitAsync(Func<Task<TResult>>? taskFunc)
    {
        if (taskFunc == null)
        {
            throw new ArgumentNullException(nameof(taskFunc));
        }

        // Example: with CooldownPeriod 5 and the last completion at T, a call at T+3 s throws and
        // a call at T+6 s runs.
        if (!ShouldExecuteTask())
        {
            throw new TaskCanceledException();
        }

        Task<TResult>? task = null;

        lock (@lock)
        {
            if (Task == null || Task.IsCompleted)
            {
                try
                {
                    // If taskFunc throws here, Task keeps its earlier value, so the caller
                    // receives the previous completed task, or null on first use.
                    var taskResult = taskFunc?.Invoke() ?? System.Threading.Tasks.Task.FromResult(default(TResult))!;

                    Task = taskResult
                        .ContinueWith(t =>
                        {
                            // Set on every completion, including faults and cancellation; Unwrap
                            // then passes the original task's outcome to callers.
                            LastRun = DateTime.UtcNow;

                            return t;
                        })
                        .Unwrap();
                }
                catch
                {
                    // ignored
                }
            }

            task = Task;
        }

        return task;
    }

    protected bool ShouldExecuteTask()
    {
        var lastRun = LastRun ?? DateTime.MinValue;
            
        return DateTime.UtcNow > lastRun.AddSeconds(CooldownPeriod);
    }
}

public class SingleTask : SingleTask<object>
{
    public System.Threading.Tasks.Task? RunOrWaitAsync(Func<System.Threading.Tasks.Task>? taskFunc)
    {
        return base.RunOrWaitAsync(new Func<System.Threading.Tasks.Task<object>>(async () =>
        {
            await taskFunc?.Invoke();
            
            return default(object);
        }));
    }
}
