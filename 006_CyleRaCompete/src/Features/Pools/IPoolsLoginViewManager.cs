using CyleRa.Compete.Base.ViewManagers;

namespace CyleRa.Compete.Features.Pools
{
    /// <summary>
    /// The pools landing (<see cref="PoolsLoginViewModel"/>).
    /// </summary>
    public interface IPoolsLoginViewManager : IBaseViewManager, IProgressViewManager
    {
        /// <summary>
        /// Hides the app log-in prompt for a signed-in player.
        /// </summary>
        void HideLoginView();

        /// <summary>
        /// Shows whether the pools account is linked.
        /// </summary>
        void UpdateUi(bool linked);

        /// <summary>
        /// Shows the app log-in prompt.
        /// </summary>
        void ShowLoginView();
    }
}
