using System;
using System.Threading.Tasks;
using CyleRa.Compete.Base.ViewManagers;
using CyleRa.Compete.WebView.Managers;

namespace CyleRa.Compete.Base.ViewModels
{
    /// <summary>
    /// Base View Model to render web view
    /// </summary>
    public class WebViewViewModel : BaseViewModel
    {
        #region Variables

        /// <summary>
        /// Flag for whether the navigation was user initiated
        /// </summary>
        protected bool isUserInitiatedNavigationEvent;

        #endregion

        #region Properties

        /// <summary>
        /// WebViewViewManager which offers the aggregate services for Web View View Model 
        /// </summary>
        protected IWebViewViewManager WebViewViewManager { get; }

        /// <summary>
        /// WebViewManager which offers the aggregate services for WebView
        /// </summary>
        protected WebViewManager WebViewManager { get; }

        #endregion

        #region Construction

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="webViewViewManager">Web View View Manager</param>
        /// <param name="webViewManager">Web View Manager</param>
        public WebViewViewModel(IWebViewViewManager webViewViewManager, WebViewManager webViewManager)
            : base(webViewViewManager)
        {
            // Both managers are required; a null argument throws here, before any event handler is
            // wired.
            WebViewViewManager = webViewViewManager ?? throw new ArgumentNullException(nameof(webViewViewManager));
            WebViewManager = webViewManager ?? throw new ArgumentNullException(nameof(webViewManager));

            //wire event handlers
            WebViewManager.NavigationStarted += OnWebViewNavigationStarted;
            // These subscriptions are removed in Dispose; without that, the manager would keep
            // this view model alive and keep toggling IsLoading on it.
            WebViewManager.NavigationFinished += OnWebViewNavigationFinished;
        }

        #endregion

        /// <summary>
        /// Dispose
        /// </summary>
        public override void Dispose()
        {
            // The base is disposed first, and the handlers are detached afterwards.
            base.Dispose();

            //Turn off event handling
            WebViewManager.NavigationStarted -= OnWebViewNavigationStarted;
            WebViewManager.NavigationFinished -= OnWebViewNavigationFinished;
        }

        /// <summary>
        /// Load Web View with specific URL and asynchronously wait for the loading to complete
        /// </summary>
        public virtual void LoadUrl(string url, bool clearCache = false)
        {
            // The load runs on a thread-pool task and the caller returns at once, so LoadUrl
            // cannot be awaited and gives no completion signal.
            Task.Run(async () =>
            {
                // IsLoading is set from a background thread here, so anything bound to it must
                // tolerate changes off the UI thread.
                IsLoading = true;

                try
                {
                    await WebViewManager.LoadUrlRequest(url, clearCache);
                }
                catch (Exception e)
                {
                    //If the error message is an empty string, do not show the error view as this is typically 
                    //caused by a redirect ("OperationCanceled") and hasn't caused an issue.
                    if (!e.Message.Equals(string.Empty))
                    {
                        // Only exceptions with a non-empty message reach HandleError; an exception
                        // whose message is empty is swallowed silently.
                        HandleError(e);
                    }
                }

                // This runs after success and after a caught failure alike, so the loading flag is
                // always cleared when the load ends.
                IsLoading = false;
            });
        }

        /// <summary>
        /// Reload
        /// </summary>
        public virtual void ReloadContentAsyc()
        {
            // Like LoadUrl, this is fire-and-forget despite the Async-style name; callers cannot
            // await the reload.
            Task.Run(async () =>
            {
                IsLoading = true;

                try
                {
                    await WebViewManager.ReloadContent();
                }
                catch (Exception e)
                {
                    // Unlike LoadUrl, every reload failure is reported, including those with an
                    // empty message.
                    HandleError(e);
                }

                IsLoading = false;
            });
        }

        /// <summary>
        /// Restore Content of the Web View to specific url
        /// </summary>
        public virtual void RestoreContentAsyc(string url)
        {
            if ((WebViewManager.WebView.CurrentUrl ?? string.Empty).StartsWith(url, StringComparison.InvariantCultureIgnoreCase))
            {
                //reload if we are already there
                ReloadContentAsyc();
            }
            else
            {
                //navigate if the current content does not match the one we want to restore
                LoadUrl(url);
            }
        }

        #region Event Aggregator Event Handlers

        /// <summary>
        /// A navigation counts as user-initiated only when it starts while no LoadUrlRequest is in
        /// progress; loads started by LoadUrl already manage IsLoading themselves.
        /// </summary>
        protected virtual void OnWebViewNavigationStarted(object sender, NavigationEventArgs e)
        {
            isUserInitiatedNavigationEvent = !WebViewManager.IsLoadingUrlRequest;

            if (isUserInitiatedNavigationEvent)
            {
                IsLoading = true;
            }
        }

        /// <summary>
        /// The flag recorded at start decides whether this finish clears IsLoading, so the start
        /// and finish of one navigation must pair up.
        /// </summary>
        protected virtual void OnWebViewNavigationFinished(object sender, NavigationEventArgs e)
        {
            if (isUserInitiatedNavigationEvent)
            {
                IsLoading = false;
            }
        }
        #endregion
    }
}
