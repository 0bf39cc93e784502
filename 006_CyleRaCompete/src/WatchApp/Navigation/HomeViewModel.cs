using CyleRa.Compete.WatchApp.Core.Interfaces;
using CyleRa.Compete.WatchApp.Core.ViewModels;

namespace CyleRa.Compete.WatchApp.Navigation
{
    public class HomeViewModel : BaseWatchViewModel
    {
        /// <summary>
        /// A flag to indicate if the view is currently loading.
        /// </summary>
        protected bool isLoading;

        protected IHomeViewManager ViewManager => BaseViewManager as IHomeViewManager;

        /// <summary>
        /// Auth service.
        /// </summary>
        protected IWatchAuthService AuthService { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="HomeViewModel"/> class.
        /// </summary>
        /// <param name="viewManager">View manager.</param>
        /// <param name="authService">Auth service.</param>
        public HomeViewModel(IHomeViewManager viewManager, IWatchAuthService authService) : base(viewManager) 
        {
            AuthService = authService ?? throw new System.ArgumentNullException(nameof(authService));
        }

        /// <summary>
        /// Indicate the view has been activated.
        /// </summary>
        public override void ViewActivated()
        {
            // The handler is attached before the first reload, so an account change during that
            // load still triggers a refresh, although the isLoading guard may drop it.
            base.ViewActivated();

            AuthService.AccountUpdated += OnAccountUpdated;
            ReloadView();
        }

        /// <summary>
        /// Indicate the view has been deactivated.
        /// </summary>
        public override void ViewDeactivated()
        {
            base.ViewDeactivated();

            // Unsubscribing here balances the subscription in ViewActivated, so repeated
            // activations do not stack handlers.
            AuthService.AccountUpdated -= OnAccountUpdated;
        }

        /// <summary>
        /// Reloads the view.
        /// </summary>
        protected void ReloadView()
        {
            // The flag keeps an account update that arrives during a reload from starting a second
            // overlapping check. It is a plain bool, so the check and the set are not atomic
            // across threads.
            if (isLoading)
            {
                return;
            }
            isLoading = true;

            System.Threading.Tasks.Task.Run(async () =>
            {
                // IsBusy(false) and the flag reset come after the catch, so they still run when
                // the auth check throws.
                IsBusy(true);

                try
                {
                    if (await AuthService.IsAuthenticated() == true)
                    {
                        // Continue home view                       
                        RunOnUiThread(ViewManager.ShowQuickPlay);                        
                    }
                    else
                    {
                        // Handle onboarding/login
                        RunOnUiThread(ViewManager.OnNotAuthenticated);
                    }
                }
                catch (System.Exception exception)
                {
                    HandleError(exception);
                }                

                IsBusy(false);
                isLoading = false;
            });
        }

        /// <summary>
        /// Account updated event.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">E.</param>
        protected void OnAccountUpdated(object sender, System.EventArgs e)
        {
            ReloadView();
        }
    }
}
