using CyleRa.Compete.Base.ViewManagers;
using CyleRa.Compete.Features.ProfilePage.Utils;

namespace CyleRa.Compete.Features.ReviewApp
{
    /// <summary>
    /// Rating the app and sending feedback (<see cref="ReviewAppViewModel"/>).
    /// </summary>
    public interface IReviewAppViewManager : IBaseViewManager, IProgressViewManager
    {
        /// <summary>
        /// Opens the store's rating prompt.
        /// </summary>
        void ShowReviewApp();

        void ShowSendFeedback();

        /// <summary>
        /// Shown once the feedback e-mail was sent.
        /// </summary>
        void ShowFeedbackSuccessView();

        void BackToHomeView();

        void GotoView(ReviewAppLayout reviewAppView);
    }
}
