using System.Collections.Generic;

namespace CyleRa.Social.ViewModels.ProfileScreen
{
    /// <summary>
    /// The account profile edit screen.
    /// </summary>
    public interface ICustomerProfileEditViewManager : ICustomerProfileViewManager
    {
        /// <summary>Whether the handicap the user typed is acceptable.</summary>
        bool ValidHandicap();

        void OnCustomerProfileValidationFailed(IList<string> messages, IList<UserProfileField> errors);

        void OnCustomerProfileUpdateFailed(string message, IList<UserProfileField> errors);

        void OnCustomerProfileUpdateSuccess();
    }
}
