/*
 * QA developer-mode view that mirrors the state of the notification alert toggle.
 */
namespace CyleRa.Compete.Features.DeveloperMode
{
    public interface IQATogglesViewManager
    {
        void UpdateNotificationAlertToggle(bool enabled);
    }
}
