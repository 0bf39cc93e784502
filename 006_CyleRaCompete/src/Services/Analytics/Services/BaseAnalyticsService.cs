/*
 * Shared reporting path for analytics backends. ReportEvent passes DispatchEvent to
 * ThreadingUtil.RunOnUiThread, and DispatchEvent goes through it again. It then hands log and
 * screen events to the subclass's LogEvent or SetScreen and raises OnReport for every event,
 * including types neither case matches.
 */
using CyleRa.Compete.Services.Analytics.Interfaces;
using CyleRa.Compete.Services.Analytics.Models;
using CyleRa.Compete.Util;
using System;

namespace CyleRa.Compete.Services.Analytics.Services
{
    public abstract class BaseAnalyticsService : IAnalyticsService
    {
        public event EventHandler<Event> OnReport;

        public void ReportEvent( Event analyticsEvent)
        {
            ThreadingUtil.RunOnUiThread(() => DispatchEvent(analyticsEvent));
        }

        protected void DispatchEvent( Event analyticsEvent)
        {
            ThreadingUtil.RunOnUiThread(() =>
            {
                switch (analyticsEvent)
                {
                    case LogEvent log:
                        LogEvent(log.Name, log.Parameters);
                        break;
                    case ScreenEvent screen:
                        SetScreen(screen.ScreenName, screen.ScreenClass);
                        break;
                }
                // Raised after the backend call, so handlers run once LogEvent or SetScreen has
                // returned.
                OnReport?.Invoke(this, analyticsEvent);
            });
        }

        protected abstract void LogEvent( string name, params Parameter[] parameters);

        protected abstract void SetScreen( string screenName, string screenClass);
    }
}
