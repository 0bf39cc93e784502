namespace CyleRa.Compete.Services.Common
{
    /// <summary>
    /// Navigation that view models and services request without knowing the screens.
    /// </summary>
    public interface INavigationService
    {
        void Initialize(INavigationListener navigationListener);

        void NavigateToHome();

        void NavigateToPlayTab();
    }
}
