/*
 * Watch home screen callbacks for quick play, resuming a round and a missing sign-in.
 */
using CyleRa.Compete.Base.ViewManagers;

namespace CyleRa.Compete.WatchApp.Navigation
{
    public interface IHomeViewManager : IBaseViewManager
    {
        void ShowQuickPlay();

        void ShowResumeRound();

        void OnNotAuthenticated();
    }
}
