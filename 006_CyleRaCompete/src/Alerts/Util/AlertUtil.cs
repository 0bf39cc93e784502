using System.Threading.Tasks;
using CyleRa.Compete.Alerts.Interfaces;
using CyleRa.Compete.Alerts.Models;

namespace CyleRa.Compete.Alerts.Util
{
    /// <summary>
    /// Shows alerts through the platform's presenter, which the app sets once at start.
    /// </summary>
    public static class AlertUtil
    {
        public static IAlertPresenter Presenter { get; set; }

        /// <summary>
        /// Shows the alert and runs the handler of the action the user picks. Without a presenter
        /// nothing is shown and the result is null.
        /// </summary>
        public static async Task<AlertAction> PresentAlert(Alert alert)
        {
            if (alert == null || Presenter == null)
            {
                return null;
            }

            var action = await Presenter.PresentAlertAsync(alert);
            action?.Invoke();
            return action;
        }
    }
}
