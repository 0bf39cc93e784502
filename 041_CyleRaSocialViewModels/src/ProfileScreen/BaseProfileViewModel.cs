/*
 * Holds a profile of type T and a required view manager. SetProfile is where a profile is stored,
 * and it then notifies subclasses through DidSetProfile.
 */
using System;
using System.Threading.Tasks;

namespace CyleRa.Social.ViewModels.ProfileScreen
{
  public abstract class BaseProfileViewModel<T>
  {
    protected readonly IBaseUserProfileViewManager baseProfileViewManager;

    public T Profile { get; protected set; }

    public BaseProfileViewModel(IBaseUserProfileViewManager baseProfileViewManager)
    {
      this.baseProfileViewManager = baseProfileViewManager ?? throw new ArgumentNullException(nameof(baseProfileViewManager));
    }

    public abstract Task<bool> IsAuthenticated();

    protected virtual void SetProfile(T profile)
    {
      // Profile is assigned before the check, so after the throw it still holds the default value.
      // DidSetProfile runs only for non-default values.
      Profile = profile;

      if (Equals(Profile, default(T)))
      {
        ThrowProfileNullException();
      }

      DidSetProfile();
    }

    protected virtual void DidSetProfile() { }

    protected virtual void ThrowProfileNullException()
    {
      throw new ProfileNullException();
    }

    public class ProfileNullException : Exception { }
  }
}
