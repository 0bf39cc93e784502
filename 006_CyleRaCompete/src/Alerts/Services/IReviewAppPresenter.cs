namespace CyleRa.Compete.Alerts.Services
{
    /// <summary>
    /// Provides methods for presenting Apple and Android dialogs prompting
    /// the user to review the CP app.
    /// </summary>
    public interface IReviewAppPresenter 
    {
        /// <summary>
        /// Presents the platform-specific (Android and Apple (iOS)) review app dialog.
        /// </summary>
        void PlatformPresentRateApp();
    }
}
