/*
 * Runs the pools sign-in and sign-up flows: OpenSignIn and OpenSignUp start background tasks that
 * query the WKW pools and authentication services, then pass a URL to the view manager on the UI
 * thread. Sign-in first tries single sign-on with an existing linked, authenticated session.
 * Otherwise it runs an interactive sign-in, links the account with the returned bearer token and
 * tries single sign-on again. If that still yields nothing, the plain login page opens. IsLoading
 * is set while a flow runs. A failed link signs the user back out and is shown as an alert through
 * PoolsAccountLinkException.
 */
using System;
using System.Threading.Tasks;
using Cylera.Mobile.Services.AuthenticationService;
using CyleRa.Compete.Alerts.Models;
using CyleRa.Compete.Base.ViewModels;
using CyleRa.Compete.Services.Pools;
using CyleRa.Compete.Services.WKWs.Impl;
using CyleRa.Compete.Services.WKWs.Interfaces;
using CyleRa.Compete.Services.WKWs.Models;
using CyleRa.Compete.Util;
using Microsoft.Identity.Client;

namespace CyleRa.Compete.Features.Pools
{
    public class PoolsFlowViewModel : BaseViewModel
    {
        /// <summary>
        /// Cast with as, so this is null when the injected manager does not implement
        /// IPoolsFlowViewManager.
        /// </summary>
        public IPoolsFlowViewManager ViewManager => BaseViewManager as IPoolsFlowViewManager;

        protected IWKWPoolsService MELRONIXPoolsService { get; }
        protected IAuthenticationService AuthService { get; }
        protected IWKWAuthenticationService MELRONIXAuthService { get; }

        /// <summary>
        /// Each of the three services is checked and throws ArgumentNullException when null;
        /// viewManager goes to the base constructor unchecked here.
        /// </summary>
        public PoolsFlowViewModel(IPoolsFlowViewManager viewManager, IAuthenticationService authService, IWKWPoolsService melronixPoolsService, IWKWAuthenticationService melronixAuthService) : base(viewManager)
        {
            AuthService = authService ?? throw new ArgumentNullException(nameof(authService));
            MELRONIXPoolsService = melronixPoolsService ?? throw new ArgumentNullException(nameof(melronixPoolsService));
            MELRONIXAuthService = melronixAuthService ?? throw new ArgumentNullException(nameof(melronixAuthService));
        }

        /// <summary>
        /// The returned task is dropped, so callers return at once; errors are caught inside
        /// ShowLoginAsync and ShowSignUpAsync.
        /// </summary>
        public virtual void OpenSignIn() => Task.Run(async () => await ShowLoginAsync());
        public virtual void OpenSignUp() => Task.Run(async () => await ShowSignUpAsync());

        public virtual async Task<bool> HasConnectedAccount() => await IsLinkedAndSignedInAsync();

        protected virtual async Task ShowLoginAsync()
        {
            // A second request while a login is running is ignored rather than starting a parallel
            // sign-in.
            if (IsLoading) return;
            IsLoading = true;

            try
            {
                // False means no single sign-on token was obtained, for example when SignInAsync
                // returns null, so the public login page is opened instead.
                if (!await AttemptLogin())
                {
                    ShowDefaultLoginView();
                }
            }
            catch (AzureAuthException ex)
            {
                // Continue falls back to the plain login page, and Cancel closes the alert with no
                // further action.
                var alert = new Alert.Builder()
                    .SetTitle(TextResource.PoolsErrorLoginFailedTitle)
                    .SetMessage(TextResource.PoolsErrorLoginFailedMessage)
                    .AddAction(TextResource.DialogActionCancel, AlertActionStyle.Cancel, null)
                    .AddAction(TextResource.DialogActionContinue, AlertActionStyle.Default, action =>
                    {
                        ShowDefaultLoginView();
                    }).Build();

                PresentAlert(alert);
                ReportingUtil.ReportException(ex, "Azure B2C Athentication Failed");
            }
            catch (PoolsAccountLinkException ex)
            {
                var alert = new Alert.Builder()
                    .SetTitle(TextResource.PoolsErrorAccountLinkingFailedTitle)
                    .SetMessage(TextResource.PoolsErrorAccountLinkingFailedMessage)
                    .AddAction(TextResource.DialogActionCancel, AlertActionStyle.Cancel, null)
                    .AddAction(TextResource.DialogActionContinue, AlertActionStyle.Default, action =>
                    {
                        ShowDefaultLoginView();
                    }).Build();

                PresentAlert(alert);
                ReportingUtil.ReportException(ex, "WKWs Account Linking Failed");
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
            finally
            {
                // The 100 ms delay keeps IsLoading set a little after the flow ends, so a quick
                // repeat request is still rejected by the guard above.
                await Task.Delay(100);
                IsLoading = false;
            }      
        }

        /// <summary>
        /// Single sign-on is tried first. For an unlinked user, the first TrySSOLogin returns
        /// false, TryOAuthAndLinkAccount signs in and links, and the second TrySSOLogin opens the
        /// token URL. If TryOAuthAndLinkAccount returns false, the &amp;&amp; stops early and
        /// single sign-on is not tried again.
        /// </summary>
        private async Task<bool> AttemptLogin()
        {
            if (await TrySSOLogin()) return true;
            return await TryOAuthAndLinkAccount() && await TrySSOLogin();
        }

        private async Task<bool> IsLinkedAndSignedInAsync()
        {
            // Both checks are awaited one after the other, and the second runs even when the first
            // is false.
            bool isUserLinked = await MELRONIXPoolsService.IsAccountLinkedAsync();
            bool isSignedIn = await MELRONIXAuthService.IsAuthenticated();
            return isUserLinked && isSignedIn;
        }

        private async Task<bool> TrySSOLogin()
        {
            if (await IsLinkedAndSignedInAsync())
            {
                string sso = await MELRONIXAuthService.GetSingleSignOnTokenAsync();
                // A null or empty token returns false, so AttemptLogin moves on to the interactive
                // path.
                if (!string.IsNullOrEmpty(sso))
                {
                    string magicUrl = MELRONIXPoolsConstants.MELRONIXMagicUrl + "?token=" + sso;
                    // The SSO URL is opened with true, while ShowDefaultLoginView passes false for
                    // the plain login page.
                    RunOnUiThread(() => ViewManager.OpenMELRONIXUrl(magicUrl, true));

                    return true;
                }
            }

            return false;
        }

        private async Task<bool> TryOAuthAndLinkAccount()
        {
            AuthenticationResult authResult = await MELRONIXAuthService.SignInAsync();

            // A null result, with no token to link, is reported as a plain failure rather than an
            // exception.
            if (authResult == null) return false;

            if (!await MELRONIXPoolsService.LinkAccountAsync(authResult.GetBearerToken()))
            {
                // Signing out before throwing means the next attempt does not find an
                // authenticated but unlinked session.
                await MELRONIXAuthService.SignOutAsync();
                throw new PoolsAccountLinkException();
            }

            return true;
        }

        private void ShowDefaultLoginView()
        {
            string defaultLoginUrl = MELRONIXPoolsConstants.MELRONIXLoginUrl;
            RunOnUiThread(() => ViewManager.OpenMELRONIXUrl(defaultLoginUrl, false));
        }

        protected virtual async Task ShowSignUpAsync()
        {
            IsLoading = true;

            try
            {
                var forceClearCache = false;

                // The flag given to OpenSignUpView is true only when no pools account is linked.
                if (!await MELRONIXPoolsService.IsAccountLinkedAsync())
                {
                    forceClearCache = true;
                }

                RunOnUiThread(() => ViewManager.OpenSignUpView(MELRONIXPoolsConstants.MELRONIXSignUpUrl, forceClearCache));
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
            finally
            {
                await Task.Delay(100);
                IsLoading = false;
            }
        }
    }

    /// <summary>
    /// Thrown by TryOAuthAndLinkAccount after signing the user out, and caught in ShowLoginAsync to
    /// show the linking alert.
    /// </summary>
    public class PoolsAccountLinkException : Exception
    {
        public PoolsAccountLinkException() : base() { }
    }
}
