using System;

namespace CyleRa.Social.ViewModels.ProfileScreen
{
    /// <summary>
    /// What every profile screen answers. Called from background threads.
    /// </summary>
    public interface IBaseUserProfileViewManager
    {
        void IsBusy(object sender, bool isBusy);

        void OnError(object sender, Exception error);

        void OnNotAuthenticated();
    }
}
