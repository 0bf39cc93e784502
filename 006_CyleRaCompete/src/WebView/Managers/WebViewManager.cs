using System;
using System.Threading.Tasks;
using CyleRa.Compete.Util;
using CyleRa.Compete.WebView.Interfaces;

namespace CyleRa.Compete.WebView.Managers
{
    /// <summary>
    /// Manager class that implements the delegate methods for the <see cref="IWebViewDelegate"/>
    /// interface.
    /// 
    /// In addition to implementing the <see cref="IWebViewDelegate"/>, this class also waits for a load
    /// request to finish prior to continuing.
    /// 
    /// If any navigation actions are taken on the WebView before the request finished, the task represting
    /// the request will be canceled.    
    /// </summary> 
    public class WebViewManager : IWebViewDelegate
    {
        /// <summary>
        /// The current load url request.
        /// </summary>
        protected TaskCompletionSource<object> loadUrlRequestTaskSource;

        /// <summary>
        /// The current reload content request.
        /// </summary>
        protected TaskCompletionSource<object> reloadContentTaskSource;

        /// <summary>
        /// WebView Refefernce
        /// </summary>
        public IWebView WebView { get; }

        /// <summary>
        /// WebView Navigation Started Event
        /// </summary>
        public event EventHandler<NavigationEventArgs> NavigationStarted;

        /// <summary>
        /// WebView Navigation Finished Event.
        /// </summary>
        public event EventHandler<NavigationEventArgs> NavigationFinished;


        /// <summary>
        /// The constructor claims the view's delegate slot, so the last manager built for a given
        /// view is the one that receives its callbacks.
        /// </summary>
        public WebViewManager(IWebView webView)
        {
            WebView = webView ?? throw new ArgumentNullException(nameof(webView));
            WebView.Delegate = this;
        }
    
      
        /// <summary>
        /// Flag to indicate if a load url request is loading.
        /// </summary>
        /// <returns><c>true</c>, if url request is loading, <c>false</c> otherwise.</returns>
        public bool IsLoadingUrlRequest => loadUrlRequestTaskSource?.Task.IsCompleted == false || reloadContentTaskSource?.Task.IsCompleted == false;

        /// <summary>
        /// Optionally clear fetches the cache before making a load request.
        /// </summary>
        /// <returns>A task that completes when the load url request has completed.</returns>
        /// <param name="url">URL.</param>
        /// <param name="clearCache">If set to <c>true</c>, clear cache.</param>
        public virtual Task LoadUrlRequest(string url, bool clearCache = false)
        {            
            // Cancel any other pending task
            loadUrlRequestTaskSource?.TrySetCanceled();

            // Create a new task source
            loadUrlRequestTaskSource = new TaskCompletionSource<object>();

            // The view is driven on the UI thread, but the task source is swapped synchronously
            // first, so a navigation callback that arrives before this runs still completes the
            // new task.
            RunOnUiThread(() =>
            {
                WebView.LoadUrlRequest(url, clearCache);
            });

            // The returned task completes on DidFinishNavigation, faults on DidFailNavigation, or
            // is canceled when another LoadUrlRequest replaces it.
            return loadUrlRequestTaskSource.Task;
        }

        /// <summary>
        /// Reloads the most recent content from the server.
        /// </summary>
        public Task ReloadContent()
        {
            // Cancel any other pending task
            reloadContentTaskSource?.TrySetCanceled();

            // Create a new task source
            reloadContentTaskSource = new TaskCompletionSource<object>();

            // Only the reload task source is replaced here, so a pending load url task stays
            // pending until the next finish or failure.
            RunOnUiThread(WebView.ReloadContent);

            return reloadContentTaskSource.Task;
        }
    
        /// <summary>
        /// Used to indicate if a request should load.
        /// </summary>
        /// <returns><c>true</c>, if load url was shoulded, <c>false</c> otherwise.</returns>
        /// <param name="url">URL.</param>
        public virtual bool ShouldLoadUrlRequest(string url)
        {
            return true;
        }
      
        /// <summary>
        /// Indicate if a navigation should start with a URL.
        /// </summary>
        /// <returns><c>true</c>, if start navigation was shoulded, <c>false</c> otherwise.</returns>
        /// <param name="url">URL.</param>
        public virtual bool ShouldStartNavigation(string url)
        {
            return true;
        }

        
        /// <summary>
        /// Handle DidStartNavigation events.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="url">URL.</param>
        public virtual void DidStartNavigation(object sender, string url)
        {                    
            NavigationStarted?.Invoke(this, new NavigationEventArgs(url));
        }

        /// <summary>
        /// Handle DidFinishNavigation events.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="url">URL.</param>
        public virtual void DidFinishNavigation(object sender, string url)
        {
            // Any finish completes both pending tasks, because the view does not say which request
            // a navigation belongs to. TrySetResult leaves a task that is already canceled or
            // completed as it is.
            loadUrlRequestTaskSource?.TrySetResult(null);
            reloadContentTaskSource?.TrySetResult(null);

            NavigationFinished?.Invoke(this,new NavigationEventArgs(url));
        }

        /// <summary>
        /// Handle DidFailNavigation events.
        /// </summary>
        /// <param name="token">Token.</param>
        /// <param name="error">Error.</param>
        public virtual void DidFailNavigation(object token, Exception error)
        {
            // A failure faults both pending tasks, for the same reason a finish completes both.
            loadUrlRequestTaskSource?.TrySetException(error);
            reloadContentTaskSource?.TrySetException(error);

            // Failure is reported through NavigationFinished as well, so subscribers only need
            // that event to know that loading has stopped.
            NavigationFinished?.Invoke(this, new NavigationEventArgs(error));
        }

        /// <summary>
        /// Run the specified action on the UI thread.
        /// </summary>
        /// <param name="action">Action.</param>
        protected void RunOnUiThread(Action action)
        {
            ThreadingUtil.RunOnUiThread(action);
        }
    }
}
