/*
 * Contract for a first-install flag and a notification permission request that reports back
 * through delegates instead of a Task.
 */
using System;

namespace CyleRa.Compete.Services.IntroScreen
{
    public interface IAppIntroScreenService
    {
        bool IsFirstInstall { get; }

        void SetFirstInstall();

        void RequestNotificationPermissions(Action callBack, Action<Exception> onError);
    }
}
