/*
 * Asynchronous log storage that lists logs, writes one from a contents string, and loads or
 * deletes one by file path.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace CyleRa.Compete.CoursePlay.Debugging
{
    public interface ILogService
    {
        Task<List<string>> GetLogs();

        Task WriteLog(string contents);

        Task<string> LoadLog(string filepath);

        Task DeleteLog(string filepath);
    }
}
