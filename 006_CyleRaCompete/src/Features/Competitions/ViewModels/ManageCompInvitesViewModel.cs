/*
 * Sets the view busy and starts loading in the background. LoadAsync is empty here and virtual, so
 * a subclass gives it its work; Initialize does nothing.
 */
using System.Threading.Tasks;
using CyleRa.Compete.Base.ViewModels;

namespace CyleRa.Compete.Features.Competitions.ViewModels
{
    public class ManageCompInvitesViewModel : BaseViewModel
    {
        #region init-logic

        protected IManageCompInvitesViewManager ViewManager
        {
            get;
        }

        public ManageCompInvitesViewModel(
            IManageCompInvitesViewManager viewManager) : base(viewManager)
        {
            ViewManager = viewManager;
        }

        #endregion init-logic


        public void Initialize()
        {

        }

        #region api-calls

        public void Load()
        {
            RunOnUiThread(() =>
            {
                ViewManager.IsBusy(true);
            });

            // The task is not awaited, so Load returns at once and does not see exceptions from
            // LoadAsync.
            Task.Run(LoadAsync); 
        }

        protected virtual async Task LoadAsync()
        {

        }
        #endregion api-calls
    }
}
