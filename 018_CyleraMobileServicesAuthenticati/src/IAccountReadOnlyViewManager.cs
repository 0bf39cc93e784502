/*
 * View callbacks for showing the signed-in user's profile, or reporting that nobody is signed in.
 */
using Cylera.Mobile.Services.Authentication.Models;
using Cylera.Mobile.Services.Common.Managers;

namespace Cylera.Mobile.Services.Authentication.ViewModels
{
	public interface IAccountReadOnlyViewManager : IBaseViewManager
	{
		void OnNotAuthenticated();
		void OnUserProfileReceived(UserProfile userProfile);
	}
}
