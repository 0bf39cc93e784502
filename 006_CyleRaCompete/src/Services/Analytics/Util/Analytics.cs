using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.Services.Analytics.Interfaces;
using CyleRa.Compete.Services.Analytics.Models;

namespace CyleRa.Compete.Services.Analytics.Util
{
    public static class Analytics
    {
        /// <summary>
        /// Resolved from the locator on every access, so the registration must exist before any
        /// report call.
        /// </summary>
        public static IAnalyticsService AnalyticsService => Locator.Get<IAnalyticsService>();

        public static void ReportEvent(Event analyticsEvent)
        {
            AnalyticsService.ReportEvent(analyticsEvent);
        }

        /// <summary>
        /// Reports a log event with the given name and parameters to the analytics service.
        /// </summary>
        public static void LogEvent(string name, params Parameter[] parameters)
        {
           ReportEvent(new LogEvent(name, parameters));
        }

        /// <summary>
        /// Extension method that reports a screen event for the given screen name,
        /// using the sender's type name as the parent name.
        /// </summary>
        public static void SetScreen(this object sender, string screenName)
        {
             // A null sender gives a null parent name instead of throwing.
             var parentName = sender?.GetType()?.Name;
             ReportEvent(new ScreenEvent(screenName, parentName));
        }
    }
}
