/*
 * Reports non-fatal exceptions and keeps a capped, rolling list of log strings in a secure blob
 * cache. ReportException builds one text block from the exception and the caller details, then
 * hands it to a device reporting service resolved through Locator. AppendToCacheAsync lets one
 * caller at a time read the whole list stored under NETWORKCACHEKEY, append to it and write it
 * back.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using CyleRa.Compete.Bootstrapping;
using System.Collections.Generic;
using Akavache;
using System.Reactive.Linq;


namespace CyleRa.Compete.Util
{
    public static class ReportingUtil
    {
        public static readonly string NETWORKCACHEKEY = "NETWORKCACHEKEY";

        /// <summary>
        /// One slot makes each read-modify-write of the list run alone, so concurrent appends
        /// cannot overwrite each other's entries.
        /// </summary>
        static readonly SemaphoreSlim semaphore = new SemaphoreSlim(1, 1);
        /// <summary>
        /// At most one entry is dropped per append, so the list settles at 501: with 501 stored,
        /// one is removed (500), then one is added (501).
        /// </summary>
        static readonly int MaxLogCount = 500;

        ///<summary>
        /// Reports a non-fatal exception, with details about where it was caught,
        /// to the device reporting utility.
        ///</summary>
        public static void ReportException(
            this Exception ex,
            string extraMessage = "",
            [CallerLineNumber] int? lineNumber = -1,
            [CallerMemberName] string methodName = "",
            [CallerFilePath] string filePath = "")
        {
            StringBuilder message;

            // ex may be null; the null-conditional operators leave those parts blank instead of
            // throwing.
            message = new StringBuilder($"Reporting non-fatal exception {ex?.GetType()} - Message:{extraMessage ?? string.Empty }\n");
            message.Append($"Line Number: {lineNumber}\n");
            message.Append($"Method Name: {methodName}\n");
            message.Append($"File Path: {filePath}\n");
            message.Append($"{ex?.Message}\n");
            message.Append($"Stack Trace: {ex?.StackTrace}");

            // extraMessage is reused to carry the full built text to the reporter.
            extraMessage = message.ToString();

            Locator.Get<IDeviceReportingUtil>()?.ReportException(ex, extraMessage);
        }

        public static async Task AppendToCacheAsync(string data)
        {
            try
            {
                await semaphore.WaitAsync();
                ISecureBlobCache networkCache = null;
                List<string> lastWeekLogs = null;

                try
                {
                    networkCache = Locator.Get<ISecureBlobCache>();
                    lastWeekLogs = await networkCache.GetObject<List<string>>(NETWORKCACHEKEY);
                }
                catch (Exception)
                {
                    // A null cache means resolving it failed, so the method returns. Otherwise
                    // only the read failed, and the method starts a new list.
                    if (networkCache is not null) //We have proper cache and not the stub
                    {
                        lastWeekLogs ??= new List<string>();
                    }
                    else
                    {
                        // This return still runs the finally block, so the semaphore is released.
                        return;
                    }
                }

                try
                {
                    if (lastWeekLogs.Count > MaxLogCount)
                    {
                        // Index 0 is the oldest entry, because new data is always added at the
                        // end.
                        lastWeekLogs.RemoveAt(0);
                    }

                    lastWeekLogs.Add(data);

                    await networkCache.InsertObject(NETWORKCACHEKEY, lastWeekLogs);
                }
                catch (Exception) { }

                networkCache = null;
                lastWeekLogs = null;
            }
            catch (Exception)
            { }
            finally
            {
                semaphore.Release();
            }
        }
    }
}
