using System.Diagnostics;
using System.Linq;
using CyleRa.Compete.Services.Analytics.Models;
using CyleRa.Compete.Services.Analytics.Services;

namespace CyleRa.Compete.Droid.Services
{
    /// <summary>
    /// Analytics without an analytics SDK: events and screens go to the trace log.
    /// </summary>
    public class AnalyticsService : BaseAnalyticsService
    {
        protected override void LogEvent(string name, params Parameter[] parameters)
        {
            Trace.WriteLine($"analytics event: {name} {string.Join(", ", (parameters ?? new Parameter[0]).Select(p => p?.ToString()))}");
        }

        protected override void SetScreen(string screenName, string screenClass)
        {
            Trace.WriteLine($"analytics screen: {screenName} ({screenClass})");
        }
    }
}
