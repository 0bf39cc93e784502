/*
 * Developer-mode screen for simulated crashes; its single call navigates back.
 */
namespace CyleRa.Compete.Features.DeveloperMode
{
    public interface ISimulatedCrashViewManager
    {
        void NavigateBack();
    }
}
