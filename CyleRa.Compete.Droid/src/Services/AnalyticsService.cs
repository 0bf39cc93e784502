using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using CyleRa.Compete.Services.Analytics.Models;
using CyleRa.Compete.Services.Analytics.Services;

namespace CyleRa.Compete.Droid.Services
{
    /// <summary>
    /// Analytics without an analytics SDK: events and screens go to the trace log, and are kept for the
    /// developer tools' analytics logs.
    /// </summary>
    public class AnalyticsService : BaseAnalyticsService
    {
        private readonly List<string> reported = new List<string>();

        /// <summary>
        /// The events and screens reported in this run, oldest first.
        /// </summary>
        public string[] Reported
        {
            get
            {
                lock (reported)
                {
                    return reported.ToArray();
                }
            }
        }

        protected override void LogEvent(string name, params Parameter[] parameters)
        {
            Report($"event: {name} {string.Join(", ", (parameters ?? new Parameter[0]).Select(p => p?.ToString()))}");
        }

        protected override void SetScreen(string screenName, string screenClass)
        {
            Report($"screen: {screenName} ({screenClass})");
        }

        private void Report(string line)
        {
            Trace.WriteLine("analytics " + line);
            lock (reported)
            {
                reported.Add(line);
            }
        }
    }
}
