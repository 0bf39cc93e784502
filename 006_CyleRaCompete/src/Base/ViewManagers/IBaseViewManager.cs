namespace CyleRa.Compete.Base.ViewManagers
{
    /// <summary>
    /// The base of every screen's ViewManager: the seam where a platform view plugs into its
    /// view model.
    /// </summary>
    public interface IBaseViewManager
    {
    }

    /// <summary>
    /// Interface for ViewManagers that require a progress indicator
    /// </summary>
    public interface IProgressViewManager
    {
        /// <summary>
        /// Toggles busy state for Displayed Views (Activity, UIViewController, etc.)
        /// E.g.
        /// UIViewController.PresentSpinner(true);
        /// UIViewController.DismissSpinner();
        /// </summary>
        /// <param name="isBusy">Is busy.</param>
        void IsBusy(bool isBusy);
    }

    /// <summary>
    /// Lets a view model check whether its view is currently on screen before pushing updates to
    /// it.
    /// </summary>
    public interface ILifecycleViewManager
    {
        bool IsVisible { get; }
    }
}
