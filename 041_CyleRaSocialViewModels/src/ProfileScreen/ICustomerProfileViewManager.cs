/*
 * Adds one callback to the shared busy, error and signed-out callbacks: the account profile once
 * it has been fetched.
 */
using Cylera.Mobile.Services.Authentication.Models;

namespace CyleRa.Social.ViewModels.ProfileScreen
{
    /// <summary>
    /// The account profile screen.
    /// </summary>
    public interface ICustomerProfileViewManager : IBaseUserProfileViewManager
    {
        void OnCustomerProfileReceived(UserProfile userProfile);
    }
}
