/*
 * Drives the app-review and feedback screens, and runs every view call through RunOnUiThread.
 * Sending feedback first switches the busy indicator on. The success view appears only when the
 * service returns true, and errors go to HandleError. Busy is then switched off in each of these
 * cases.
 */
using System;
using System.Threading.Tasks;
using CyleRa.Compete.Features.ProfilePage.Utils;
using CyleRa.Compete.Models;
using CyleRa.Compete.Services.ReviewApp;

namespace CyleRa.Compete.Features.ReviewApp
{
    public class ReviewAppViewModel : Compete.Base.ViewModels.BaseViewModel
    {
        /// <summary>
        /// Null when the base view manager does not implement IReviewAppViewManager.
        /// </summary>
        protected IReviewAppViewManager ViewManager => BaseViewManager as IReviewAppViewManager;

        protected IReviewAppService ReviewAppService { get; }
        public string Message { get; set; }
        public ReviewAppViewModel(Compete.Base.ViewManagers.IBaseViewManager baseViewManager, IReviewAppService reviewAppService) : base(baseViewManager)
        {
            ReviewAppService = reviewAppService ?? throw new ArgumentNullException(nameof(reviewAppService));
        }

        public void SendFeedbackEmail(string body)
        {
            // Returns at once. The send runs on a pool thread, and its view updates are posted to
            // the UI thread later.
            Task.Run(() => SendFeedbackEmailAsync(body));
        }

        public async Task SendFeedbackEmailAsync(string body)
        {
            RunOnUiThread(() =>
            {
                ViewManager.IsBusy(true);
            });

            try
            {
                if(await ReviewAppService.SendFeedbackEmailAsync(body) == true)
                {
                    RunOnUiThread(() => 
                    { 
                        ViewManager.ShowFeedbackSuccessView();                        
                    });
                }
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }

            // This step sits after the try/catch, so busy is cleared after success, after a false
            // result and after a handled exception alike.
            RunOnUiThread(() =>
            {
                ViewManager.IsBusy(false);
            });
        }

        public void ShowReviewApp()
        {
            RunOnUiThread(ViewManager.ShowReviewApp);
        }

        public void ShowSendFeedback()
        {
            RunOnUiThread(ViewManager.ShowSendFeedback);
        }
        
        public void BackToHomeView()
        {
            RunOnUiThread(ViewManager.BackToHomeView);
        }

        public void GotoView(ReviewAppLayout reviewAppView)
        {
            RunOnUiThread(() => ViewManager.GotoView(reviewAppView));
        }
    }
}
