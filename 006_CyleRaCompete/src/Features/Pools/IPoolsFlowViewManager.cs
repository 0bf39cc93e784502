using CyleRa.Compete.Base.ViewManagers;

namespace CyleRa.Compete.Features.Pools
{
    /// <summary>
    /// Opens the pools pages for <see cref="PoolsFlowViewModel"/>.
    /// </summary>
    public interface IPoolsFlowViewManager : IBaseViewManager
    {
        /// <summary>
        /// Opens a pools page; isSignedIn is true for the single sign-on URL, false for the plain log-in page.
        /// </summary>
        void OpenMELRONIXUrl(string url, bool isSignedIn);

        /// <summary>
        /// Opens sign-up; forceClearCache drops any earlier web session first.
        /// </summary>
        void OpenSignUpView(string url, bool forceClearCache);
    }
}
