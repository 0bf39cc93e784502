using System;
using CyleRa.Compete.Base.ViewManagers;

namespace CyleRa.Compete.Features.Pools
{
    /// <summary>
    /// The pools web view (<see cref="MELRONIXWebViewViewModel"/>).
    /// </summary>
    public interface IWKWWebViewViewManager : IWebViewViewManager
    {
        /// <summary>
        /// Closes the web view, then runs onClosed.
        /// </summary>
        void CloseWebView(Action onClosed);
    }
}
