/*
 * Declares a service that takes the running version string, asynchronously returns a
 * BaseUpgradeMessage, reports loads and exceptions through events, and can be reset.
 */
using System;
using System.Threading.Tasks;

namespace Cylera.Mobile.Force.Upgrade.Model
{
    public interface IAppVersionUpgradeService
    {
        event EventHandler<Exception> Error;
        event EventHandler<AppVersionEventArgs> AppVersionLoaded;

        int ScheduleHoursFrecuency { get; set; }
        Task<BaseUpgradeMessage> CheckForVersionUpgradeAsync(string currentVersion);
        void Reset();
    }
}
