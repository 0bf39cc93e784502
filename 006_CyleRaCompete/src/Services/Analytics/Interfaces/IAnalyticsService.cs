using CyleRa.Compete.Services.Analytics.Models;

namespace CyleRa.Compete.Services.Analytics.Interfaces
{
    /// <summary>
    /// The analytics backend the platform registers; events may be reported from any thread.
    /// </summary>
    public interface IAnalyticsService
    {
        void ReportEvent(Event analyticsEvent);
    }
}
