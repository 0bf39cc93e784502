/*
 * Loads the signed-in user's profile from the authentication service and exposes it with display
 * strings for gender, date of birth and handicap. Initialize notifies the view and calls
 * ReloadUserProfile. That runs a thread-pool task that checks sign-in, fetches through
 * GetUserProfile and stores the result with SetUserProfile. SetUserProfile runs the
 * DidSetUserProfile hook before passing the profile to the view. The reload clears the busy state
 * on its early return and after the try block.
 */
using System;
using System.Threading.Tasks;
using Cylera.Mobile.Services.AuthenticationService;
using CyleRa.Mobile.Models.Enumerations;

namespace Cylera.Mobile.Services.Authentication.ViewModels
{
    public class AccountReadOnlyViewModel
    {
        public class UserProfileNullException : Exception
        {
            public UserProfileNullException()
            {
            }
        }

        protected readonly IAccountReadOnlyViewManager baseViewManager;
        protected readonly IAuthenticationService authService;

        public Task<bool> IsAuthenticated() => authService.IsAuthenticated();

        /// <summary>
        /// Shared by all instances; DateOfBirth formats with it in the current culture, giving an
        /// abbreviated month, an unpadded day and a four-digit year.
        /// </summary>
        public static string DateOfBirthDateFormat = "MMM d, yyyy";

        public Models.UserProfile UserProfile { get; protected set; }

        /// <summary>
        /// Each display property is null when there is no profile or the value is unset.
        /// </summary>
        public string Gender => UserProfile?.Gender.HasValue == true ? AuthenticationModuleResource.GetGenderString(UserProfile.Gender.Value) : null;

        public string DateOfBirth => UserProfile?.DateOfBirth.HasValue == true ? UserProfile.DateOfBirth.Value.ToString(DateOfBirthDateFormat) : null;

        public string Handicap => UserProfile?.Handicap.HasValue == true ? UserProfile.Handicap.Value.ToString() : null;

        public AccountReadOnlyViewModel(IAccountReadOnlyViewManager baseViewManager, IAuthenticationService authService)
        {
            this.baseViewManager = baseViewManager ?? throw new ArgumentNullException(nameof(baseViewManager));
            this.authService = authService ?? throw new ArgumentNullException(nameof(authService));
        }

        public virtual void Initialize()
        {
            baseViewManager.OnInitialized();
            ReloadUserProfile();
        }

        #region public
        /// <summary>
        /// forceFetch goes to GetUserProfileAsync; Initialize leaves it false, and the edit
        /// subclass passes true.
        /// </summary>
        public void ReloadUserProfile(bool forceFetch = false)
        {
            Task.Run(async () =>
            {
                baseViewManager.IsBusy(true);

                try
                {
                    bool isSignedIn = await IsAuthenticated();
                    if (!isSignedIn)
                    {
                        baseViewManager.OnNotAuthenticated();
                        baseViewManager.IsBusy(false);

                        return;
                    }

                    await GetUserProfile(forceFetch);
                }
                catch (Exception e)
                {
                    baseViewManager.OnError(e);
                }

                baseViewManager.IsBusy(false);
            });
        }
        #endregion

        #region protected
        protected async Task<Models.UserProfile> GetUserProfile(bool forceReload)
        {
            Models.UserProfile userProfile = await authService.GetUserProfileAsync(forceReload);
            SetUserProfile(userProfile);

            return UserProfile;
        }

        protected void SetUserProfile(Models.UserProfile userProfile)
        {
            // Assigned before the null check, so a null result clears the old profile and then
            // throws, skipping the hook and the view callback; ReloadUserProfile turns that into
            // OnError.
            UserProfile = userProfile;
            if (UserProfile == null)
            {
                ThrowUserProfileNullException();
            }

            // The hook runs before the view is told, so subclass state is already updated when the
            // view receives the profile.
            DidSetUserProfile();

            baseViewManager.OnUserProfileReceived(UserProfile);
        }

        protected void ThrowUserProfileNullException()
        {
            throw new UserProfileNullException();
        }

        protected virtual void DidSetUserProfile() { }
        #endregion
    }
}
