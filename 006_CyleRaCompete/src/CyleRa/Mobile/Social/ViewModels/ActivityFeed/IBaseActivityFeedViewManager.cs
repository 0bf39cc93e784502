/*
 * Callbacks an activity feed view exposes for running work on the main thread and showing a busy
 * state.
 */
using System;

namespace CyleRa.Mobile.Social.ViewModels.ActivityFeed
{
    public interface IBaseActivityFeedViewManager
    {
        void InvokeActionOnMainThread(Action action);

        void IsBusy(object sender, bool isBusy);
    }
}
