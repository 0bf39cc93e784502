/*
 * Sends every error reported by watch view models to the watch app's shared ErrorUtil handler
 * instead of the base handling.
 */
using CyleRa.Compete.Base.ViewManagers;
using CyleRa.Compete.Base.ViewModels;
using CyleRa.Compete.WatchApp.Core.Errors;

namespace CyleRa.Compete.WatchApp.Core.ViewModels;

public class BaseWatchViewModel : BaseViewModel
{
    public BaseWatchViewModel(IBaseViewManager? baseViewManager) : base(baseViewManager)
    {
    }

    public override void HandleError(Exception error)
    {
        ErrorUtil.HandleError(error);
    }
}
