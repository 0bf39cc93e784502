/*
 * View contract for password recovery; the view model sends its busy, error and success updates
 * through RunOnMainThread.
 */
using System;

namespace Cylera.Mobile.Services.Authentication.ViewModels.ViewManagers
{
    public interface IPasswordRecoveryViewManager
    {
        void RunOnMainThread(Action action);
        void IsBusy(bool busy);
        void OnError(string title, string errorMessage, Exception ex);
        void OnSuccess(string title, string message);
    }
}
