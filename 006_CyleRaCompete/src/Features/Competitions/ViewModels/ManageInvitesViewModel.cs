/*
 * Keeps the view manager it is given and passes it to BaseViewModel; Initilize does nothing, so
 * this view model has no behaviour of its own yet.
 */
using CyleRa.Compete.Base.ViewModels;

namespace CyleRa.Compete.Features.Competitions.ViewModels
{
    public class ManageInvitesViewModel : BaseViewModel
    {
        #region init-logic

        protected IManageInvitesViewManager ViewManager
        {
            get;
            set;
        }


        public ManageInvitesViewModel(IManageInvitesViewManager viewManager) : base(viewManager)
        {
            ViewManager = viewManager;
        }

        #endregion init-logic

        public void Initilize()
        {
           
        }

    }
}
