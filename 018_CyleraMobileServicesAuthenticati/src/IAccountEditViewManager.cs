using System.Collections.Generic;

namespace Cylera.Mobile.Services.Authentication.ViewModels
{
	// Handles editing settings on a profile that is logged in
	public interface IAccountEditViewManager : IAccountReadOnlyViewManager
	{
		void OnUserProfileUpdateSuccess();
		void OnUserProfileUpdateFailed(string message, IList<AccountDataInput> errors);
		void OnUserProfileValidationFailed(IList<string> messages, IList<AccountDataInput> errors);
	}
}
