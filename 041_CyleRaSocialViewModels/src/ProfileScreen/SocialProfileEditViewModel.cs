using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Authentication = Cylera.Mobile.Services.Authentication;
using CyleRa.Social.Services;
using CyleRa.Social.ViewModels.Utils;
using Cylera.Mobile.Services.AuthenticationService;

namespace CyleRa.Social.ViewModels.ProfileScreen
{
    /// <summary>
    /// <c>SocialProfileEditViewModel</c> View Model for editing user's own social
    /// profile
    /// </summary>
    public class SocialProfileEditViewModel : SocialProfileViewModel
    {
        /// <summary>
        /// View Manager for handling events with social user profile edit screen
        /// </summary>
        protected readonly ISocialProfileEditViewManager profileEditViewManager;
        /// <summary>
        /// <c>SocialProfileValidationService</c> for validating social
        /// user profiles.
        /// </summary>
        protected readonly SocialProfileValidationService profileValidationService;
        /// <summary>
        /// Tracks the profile.Biography value as last set on the view model.
        /// This ensures the obscenity filter is only requested when the biography has changed
        /// </summary>
        protected string OriginalBioText { private set; get; }
        /// <summary>
        /// Tracks whether profile update is in progress
        /// </summary>
        protected volatile bool isUpdating;

        /// <summary>
        /// <c>SocialProfileEditViewModel</c> Constructor to initialize class instance, assigns view manager to view model, the profile validation
        /// and profile services.
        /// </summary>
        /// <param name="profileEditViewManager">User's own social profile view manager for view model</param>
        /// <param name="authenticationService">Authentication service</param>
        /// <param name="socialProfileService">Social Profile service</param>
        /// <param name="profileValidationService">Social Profile validation service</param>
        /// <exception cref="ArgumentNullException">
        ///     When <c>profileEditViewManager</c> , <c>socialProfileService</c>
        ///     , <c>profileValidationService</c> or <c>authenticationService</c> is null
        ///</exception>
        public SocialProfileEditViewModel(
            ISocialProfileEditViewManager profileEditViewManager,
            IAuthenticationService authenticationService,
            ISocialProfileService socialProfileService,
            SocialProfileValidationService profileValidationService) : base(
                profileEditViewManager,
                authenticationService,
                socialProfileService)
        {
            this.profileEditViewManager = profileEditViewManager ?? throw new ArgumentNullException(nameof(profileEditViewManager));
            this.profileValidationService = profileValidationService ?? throw new ArgumentNullException(nameof(profileValidationService));
        }

        /// <summary>
        /// <c>UpdateProfile</c> fetches and updates the user's social profile and notifies the 
        /// view manager on success, or failure
        /// </summary>
        public virtual void UpdateProfile()
        {
            // The flag is volatile but the check and the set are separate steps, so two calls at
            // the same moment can both get past this guard.
            if (isUpdating)
            {
                return;
            }
            //Mark profile as current updating
            isUpdating = true;
            // Work runs on a thread-pool thread, so every view manager callback below arrives off
            // the UI thread.
            Task.Run(async () =>
            {
                //Indicate to view the view model is updating its user profile
                profileEditViewManager.IsBusy(this, true);
                try
                {
                    var isSignedIn = await IsAuthenticated();
                    if (!isSignedIn)
                    {
                        // Each early return clears isUpdating and busy itself, because returning
                        // from the lambda skips the reset at the end.
                        isUpdating = false;
                        profileEditViewManager.OnNotAuthenticated();
                        //No longer busy as user is not authenticated
                        profileEditViewManager.IsBusy(this, false);
                        return;
                    }

                    //Sanitize user profile before update
                    SanitizeProfile();
                    //Check if new user profile is valid
                    var isValid = await ValidateProfile();
                    //If not valid don't try to send to server
                    if (!isValid)
                    {
                        isUpdating = false;
                        //No longer busy as profile is not valid
                        profileEditViewManager.IsBusy(this, false);
                        return;
                    }

               
                    //Send user profile to server and wait for updated user profile response
                    var updatedProfile = await socialProfileService.UpdateSocialProfile(Profile);
                    //Update user profile
                    SetProfile(updatedProfile);
                    //Notify view that source has been updated
                    profileEditViewManager.OnSocialProfileUpdateSuccess();
                }
                catch (Exception e)
                {
                    
                    //Check if error response is an API error
                    //if error response is a validation error parse message
                    //before notifying view of update failure
                    if (profileValidationService.IsApiError(e, out var message, out var errors))
                    {
                        // Only API errors the validation service recognises get their message and
                        // field list passed on; anything else goes to OnError.
                        profileEditViewManager.OnSocialProfileUpdateFailed(message, errors);

                    }
                    else
                    {
                        //Directly notify view of failure
                        profileEditViewManager.OnError(this, e);
                    }
                }
                //Allow for profile updates again
                isUpdating = false;
                //Indicate to view the view model is no longer busy
                profileEditViewManager.IsBusy(this, false);
            });
        }

        /// <summary>
        /// <c>SanitizeProfile</c> sanatizes user profile before it is updated.
        /// Ensures fields within profile data do not exceed set limit
        /// </summary>
        /// <exception cref="NullReferenceException">Thrown when profile is null</exception>
        protected virtual void SanitizeProfile()
        {
            //Check that profile is not null
            if (Profile == null)
            {
                // When Profile is null this helper is expected to throw; the null-forgiving access
                // below relies on that.
                ThrowProfileNullException();
            }

            //Make sure Biography field does not exceed the set limit
            Profile!.Biography = Profile.Biography?.Truncate(
                Util.ResourceUtil.AboutMeFieldMaxCharCount
            );
        }

        /// <summary>
        /// <c>ValidateProfile</c> checks if <c>AverageScore</c> value on <c>Profile</c> is valid and if the
        /// <c>Biography</c> value of <c>Profile</c> passes the obscenity filter.
        /// </summary>
        /// <exception cref="NullReferenceException">Thrown when profile is null</exception>
        protected virtual async Task<bool> ValidateProfile()
        {
            //Check that profile not null
            if (Profile == null)
            {
                ThrowProfileNullException();
            }

            // messages is never filled, so validation failures reach the view with field codes and
            // an empty message list.
            var errors = new List<UserProfileField>();
            var messages = new List<string>();

            //Check if average score is valid
            if (!profileValidationService.IsAverageScoreValid(
                Profile!.AverageScore,
                isRequired: false)
            )
            {
                errors.Add(UserProfileField.AverageScore);
            }

            // The biography is only checked against the obscenity filter
            // when it differs from the value last set on the view model
            if (!string.IsNullOrEmpty(Profile.Biography) 
                && !string.Equals(OriginalBioText, Profile.Biography))
            {
                //Check if user's biography field within new profile passes obscenity filter
                var (clean, _) = await profileValidationService.CheckObscenityFilter(Profile.Biography);

                if (!clean)
                {
                    // The filter's second result is thrown away; only the pass/fail outcome
                    // becomes an AboutMe error.
                    errors.Add(UserProfileField.Biography);
                }
            }

            //Check if profile is valid
            bool hasErrors = errors.Count > 0;
            if (hasErrors)
            {
                //Notify view of validation errors
                profileEditViewManager.OnSocialProfileValidationFailed(messages, errors);
            }

            // True only when neither the average score nor the biography produced an error.
            return !hasErrors;
        }
        
        /// <summary>
        /// Posts profile view events after the setter is called
        /// </summary>
        protected override void DidSetProfile()
        {
            base.DidSetProfile();
            // Runs on every SetProfile, including after a successful update, so the saved
            // biography is not screened again until it changes.
            OriginalBioText = Profile?.Biography!;
        }


    }
}
