/*
 * View callbacks the login view model uses to report sign-in success or an error message.
 */
using Cylera.Mobile.Services.Common.Managers;

namespace Cylera.Mobile.Services.Authentication.ViewModels.ViewManagers
{
    public interface ILoginViewManager : IBaseViewManager
    {
        void OnAuthenticationSuccess();
        void OnAuthenticationError(string message);
    }
}
