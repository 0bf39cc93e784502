using System.Threading.Tasks;

namespace CyleRa.Compete.Util
{
    public static class TaskExtensions
    {
        /// <summary>
        /// True once the task has run to completion: not faulted, cancelled or still running.
        /// </summary>
        public static bool Success(this Task task)
        {
            return task.Status == TaskStatus.RanToCompletion;
        }
    }
}
