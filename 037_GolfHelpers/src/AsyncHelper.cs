/*
 * Runs asynchronous callbacks over a sequence with a cap on how many are in flight at once, and
 * starts synchronous work in the background without awaiting it. Both ParallelInvoke overloads
 * await a semaphore slot before starting each entry's task, release the slot when the callback
 * ends, and then await all started tasks together. FireAndForget attaches a continuation that runs
 * only on a fault.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Golf.Helpers
{
    public static class AsyncHelper
    {
        /// <summary>
        /// Waiting on the faulted task rethrows its exception, and catching it here marks it as
        /// observed, so the failure is dropped.
        /// </summary>
        private static readonly Action<Task> DefaultErrorContinuation = t =>
        {
            try
            {
                t.Wait();
            }
            catch
            {
            }
        };

        public static async Task ParallelInvoke<T>(IEnumerable<T> data, Func<T, Task> callback, int degreeOfParallelism, CancellationToken cancellationToken)
        {
            // Initial and maximum count are both degreeOfParallelism, and a value below 1 makes
            // the constructor throw. With 2 and five entries, the first two callbacks start at
            // once and the third waits until one of them releases.
            var semaphore = new SemaphoreSlim(degreeOfParallelism, degreeOfParallelism);

            var allTasks = new List<Task>();
            foreach (var entry in data)
            {
                // Cancelling the token makes this throw OperationCanceledException, which ends the
                // loop so no further entries start.
                await semaphore.WaitAsync(cancellationToken);
                allTasks.Add(Task.Run(async () =>
                {
                    try
                    {
                        await callback(entry);
                    }
                    finally
                    {
                        // Released in finally so that a callback that throws still frees its slot;
                        // otherwise the loop would block after degreeOfParallelism failures.
                        semaphore.Release();
                    }
                }));
            }

            await Task.WhenAll(allTasks);
        }

        public static async Task<IEnumerable<TOutput>> ParallelInvoke<T, TOutput>(
            IEnumerable<T> data,
            Func<T, Task<TOutput>> callback,
            int degreeOfParallelism, CancellationToken cancellationToken)
        {
            var semaphore = new SemaphoreSlim(degreeOfParallelism, degreeOfParallelism);

            var allTasks = new List<Task<TOutput>>();
            foreach (var entry in data)
            {
                await semaphore.WaitAsync(cancellationToken);
                allTasks.Add(Task.Run(async () =>
                {
                    try
                    {
                        return await callback(entry);
                    }
                    finally
                    {
                        semaphore.Release();
                    }
                }));
            }

            // Results come back in input order, because WhenAll keeps the order of the task list
            // rather than the order in which callbacks finish.
            return await Task.WhenAll(allTasks);
        }

        /// <summary>
        /// Schedules the <paramref name="action"/> to run it's own Task and does not block the current thread, nor does it await it. 
        /// Any exceptions will be observed and optionally handled.
        /// </summary>
        /// <param name="action">What to run.</param>
        /// <param name="handler">If not specified, exceptions will be silenced. Otherwise this is called when there's an exception.</param>
        public static void FireAndForget(Action action, Action<Exception> handler = null)
        {
            if (action == null) throw new ArgumentNullException(nameof(action));

            var task = Task.Run(action);

            if (handler == null)
            {
                task.ContinueWith(DefaultErrorContinuation, TaskContinuationOptions.OnlyOnFaulted | TaskContinuationOptions.ExecuteSynchronously);
            }
            else
            {
                // GetBaseException unwraps the task's AggregateException, so the handler gets the
                // innermost exception thrown by action.
                task.ContinueWith(t => { handler(t.Exception.GetBaseException()); }, TaskContinuationOptions.OnlyOnFaulted | TaskContinuationOptions.ExecuteSynchronously);
            }
        }
    }
}
