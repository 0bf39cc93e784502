using System.Threading.Tasks;
using CyleRa.Compete.Alerts.Models;
using CyleRa.Compete.Alerts.Util;

namespace CyleRa.Compete.Alerts.Interfaces
{
    /// <summary>
    /// Provides methods for presenting CP alerts.
    /// </summary>
    public interface IAlertPresenter
    {          
        /// <summary>
        /// Presents the specified alert to the user.
        /// </summary>
        /// <param name="alert">The alert to be displayed to the user</param>
        /// <returns>Returns the AlertAction type that was selected by the user</returns>
        Task<AlertAction> PresentAlertAsync(Alert alert);
    }
}
