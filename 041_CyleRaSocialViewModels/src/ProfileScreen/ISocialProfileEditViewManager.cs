/*
 * Adds the results of a profile update to the profile view manager: a validation failure with
 * messages and fields, an update failure with one message and fields, or success.
 */
using System.Collections.Generic;

namespace CyleRa.Social.ViewModels.ProfileScreen
{
    /// <summary>
    /// The golf profile edit screen.
    /// </summary>
    public interface ISocialProfileEditViewManager : ISocialProfileViewManager
    {
        void OnSocialProfileValidationFailed(IList<string> messages, IList<UserProfileField> errors);

        void OnSocialProfileUpdateFailed(string message, IList<UserProfileField> errors);

        void OnSocialProfileUpdateSuccess();
    }
}
