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
        /// Shows the alert; the presenter runs the handler of the action the user picks, as the platform's
        /// button handler does (on the main thread, outside this task, so an exception it throws crashes the
        /// app). Without a presenter nothing is shown and the result is null.
        /// </summary>
        public static async Task<AlertAction> PresentAlert(Alert alert)
        {
            if (alert == null || Presenter == null)
            {
                return null;
            }

            return await Presenter.PresentAlertAsync(alert);
        }
    }
}
