namespace CyleRa.Compete.Base.ViewManagers
{
    /// <summary>
    /// The ViewManager of screens that show web content (<see cref="CyleRa.Compete.Base.ViewModels.WebViewViewModel"/>,
    /// the explore screen); the web view itself is driven through the view model's WebViewManager.
    /// </summary>
    public interface IWebViewViewManager : IBaseViewManager
    {
    }
}
