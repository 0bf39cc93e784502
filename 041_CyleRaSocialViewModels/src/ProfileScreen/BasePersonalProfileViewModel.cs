/*
 * Loads the signed-in user's own profile on a background task. Initialize forces a fetch.
 * ReloadProfile checks authentication, then calls the subclass's GetProfile, and reports busy
 * state, a missing sign-in and any exception to the view manager.
 */
using System;
using System.Threading.Tasks;

namespace CyleRa.Social.ViewModels.ProfileScreen
{
  public abstract class BasePersonalProfileViewModel<T> : BaseProfileViewModel<T>
  {
    public BasePersonalProfileViewModel(IBaseUserProfileViewManager baseProfileViewManager) : base(baseProfileViewManager)
    {
    }

    public virtual void Initialize()
    {
      ReloadProfile(true);
    }

    public virtual void ReloadProfile(bool forceFetch = false)
    {
      // The task is not awaited, so the caller returns at once and failures show up only through
      // OnError. The returned profile is not used here.
      _ = Task.Run(async () =>
        {
          baseProfileViewManager.IsBusy(this, true);
          try
          {
            bool isAuthenticated = await IsAuthenticated();
            if (!isAuthenticated)
            {
              baseProfileViewManager.OnNotAuthenticated();
              baseProfileViewManager.IsBusy(this, false);
              return;
            }

            await GetProfile(forceFetch);
          }
          catch (Exception e)
          {
            baseProfileViewManager.OnError(this, e);
          }

          baseProfileViewManager.IsBusy(this, false);
        });
    }

    protected abstract Task<T> GetProfile(bool forceReload);
  }
}
