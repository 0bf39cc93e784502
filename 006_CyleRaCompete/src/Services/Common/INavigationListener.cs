namespace CyleRa.Compete.Services.Common
{
    /// <summary>
    /// The app's main navigation, which carries out navigation the services request.
    /// </summary>
    public interface INavigationListener
    {
        void OnNavigateToHomeRequested(bool animated);
    }
}
