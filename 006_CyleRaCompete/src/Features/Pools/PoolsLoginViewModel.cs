/*
 * Backs the pools login screen. At construction it reads a stored terms-agreement flag from
 * Akavache's local cache. Load checks authentication in the background, then tells the view
 * manager on the UI thread to show the login view, or to hide it and update for the linked state.
 * Sign-in and sign-up go through PoolsFlowHelper, and the link methods open fixed policy pages in
 * the system browser.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Cylera.Mobile.Services.AuthenticationService;
using CyleRa.Compete.Base.ViewModels;
using CyleRa.Compete.Services.Pools;
using Microsoft.Maui.ApplicationModel;
using Akavache;
using System.Reactive.Linq;
using System.Collections.Generic;

namespace CyleRa.Compete.Features.Pools
{
    public class PoolsLoginViewModel : BaseViewModel
    {
        protected IWKWPoolsService MELRONIXPoolsService { get; }
        protected IAuthenticationService AuthService { get; }

        public IPoolsLoginViewManager ViewManager => BaseViewManager as IPoolsLoginViewManager;
        /// <summary>
        /// This becomes true only once CacheTermsAgreement has stored true under TermsKey.
        /// </summary>
        public bool SkipTermsAgreement { get; set; }
        public string MELRONIXPrivacyPolicyUrl => "https://www.whoknowswins.com/privacy-policy";
        public string CompetePrivacyPolicyUrl => "https://www.media-group.example/privacy?intake=Golf";
        public string CompeteTermsOfUseUrl => "https://www.tee-times.example/support/about-us/terms";
        public string BeGambleAwareUrl => "https://www.begambleaware.org/";
        /// <summary>
        /// Cache key for the stored bool that InitAgreementStatus and CacheTermsAgreement share.
        /// </summary>
        public string TermsKey = "CompetePoolsAgreementKey";

        public PoolsLoginViewModel(IPoolsLoginViewManager viewManager, IAuthenticationService authService, IWKWPoolsService melronixPoolsService) : base(viewManager)
        {
            AuthService = authService ?? throw new ArgumentNullException(nameof(authService));
            MELRONIXPoolsService = melronixPoolsService ?? throw new ArgumentNullException(nameof(melronixPoolsService));

            InitAgreementStatus();
        }

        public virtual void InitAgreementStatus()
        {
            try
            {
                // This blocks the constructor until the cache read completes. A missing key throws
                // KeyNotFoundException, which the first run hits.
                SkipTermsAgreement = BlobCache.LocalMachine.GetObject<bool>(TermsKey).RunAsync(default(CancellationToken)).GetResult();
            }
            catch (KeyNotFoundException)
            {
                // Seeds false so later reads find the key, and SkipTermsAgreement keeps its
                // default false.
                BlobCache.LocalMachine.InsertObject(TermsKey, false);
            }
        }

        public virtual void CacheTermsAgreement()
        {
            // After this, the next PoolsLoginViewModel built reads true and sets
            // SkipTermsAgreement.
            BlobCache.LocalMachine.InsertObject(TermsKey, true);
        }

        public virtual void Load()
        {
            // The task is dropped, and errors are handled inside LoadAsync.
            Task.Run(async () => await LoadAsync());
        }

        protected virtual async Task LoadAsync()
        {
            IsLoading = true;

            try
            {
                // This checks IAuthenticationService, not the WKW authentication service that the
                // flow view model uses.
                if (await AuthService.IsAuthenticated())
                {
                    RunOnUiThread(ViewManager.HideLoginView);
                    // The link check runs only for authenticated users, and its result drives
                    // UpdateUi.
                    var linked = await MELRONIXPoolsService.IsAccountLinkedAsync();
                    RunOnUiThread(() => ViewManager.UpdateUi(linked));
                }
                else
                {
                    RunOnUiThread(ViewManager.ShowLoginView);
                }
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
            finally
            {
                // IsLoading is cleared right away, with no delay.
                IsLoading = false;
            }
        }

        public void ShowLoginView()
        {
            // The flow is delegated to PoolsFlowHelper rather than using this view model's
            // services.
            PoolsFlowHelper.OpenSignIn();
        }

        public void OpenSignUp()
        {
            PoolsFlowHelper.OpenSignUp();
        }

        public void OpenBeGambleAware()
        {
            OpenBrowserAsync(new Uri(BeGambleAwareUrl));
        }

        public void OpenCompetePrivacyPolicy()
        {
            OpenBrowserAsync(new Uri(CompetePrivacyPolicyUrl));
        }

        public void OpenCompeteTermsOfUse()
        {
            OpenBrowserAsync(new Uri(CompeteTermsOfUseUrl));
        }

        public void OpenMELRONIXTermsPrivacyPolicy()
        {
            OpenBrowserAsync(new Uri(MELRONIXPrivacyPolicyUrl));
        }

        public void OpenBrowserAsync(Uri uri)
        {
            try
            {
                // The task from OpenAsync is not awaited, so this method returns before the
                // browser opens.
                RunOnUiThread(() => Browser.Default.OpenAsync(uri, BrowserLaunchMode.SystemPreferred));
            }
            catch (Exception){ }
        }
    }
}
