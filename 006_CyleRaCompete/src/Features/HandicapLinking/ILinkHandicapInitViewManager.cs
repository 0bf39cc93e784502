using CyleRa.Compete.Base.ViewManagers;

namespace CyleRa.Compete.Features.HandicapLinking
{
    /// <summary>
    /// The screen that links a handicap index to the account (<see cref="LinkHandicapInitViewModel"/>).
    /// </summary>
    public interface ILinkHandicapInitViewManager : IBaseViewManager, IProgressViewManager
    {
        /// <summary>
        /// Shows the server's user-friendly reason the link failed.
        /// </summary>
        void ShowError(string error);

        /// <summary>
        /// Shown once the handicap is linked.
        /// </summary>
        void ShowConfirmation();

        void OpenUrl(string title, string url);
    }
}
