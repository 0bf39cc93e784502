using CyleRa.Compete.Base.ViewManagers;

namespace CyleRa.Compete.Features.IntroScreen.ViewManagers
{
    /// <summary>
    /// An intro permission screen (<see cref="CyleRa.Compete.Features.IntroScreen.ViewModels.BaseAppIntroScreenViewModel"/>).
    /// </summary>
    public interface IAppIntroScreenViewManager : IBaseViewManager, IProgressViewManager
    {
        /// <summary>
        /// Moves on once the permission was asked for, whatever the answer.
        /// </summary>
        void NavigateToNextScreen();
    }
}
