/*
 * Watch app entry point that exposes its message session and an Initialize step.
 */
using CyleRa.Compete.Services.Wearables.Interfaces;

namespace CyleRa.Compete.WatchApp.Core.Interfaces
{
    public interface IWatchAppService
    {
        IXPCSessionService Session { get; }

        void Initialize();
    }
}
