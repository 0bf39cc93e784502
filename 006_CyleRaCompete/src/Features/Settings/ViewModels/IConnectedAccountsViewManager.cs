using System.Collections.Generic;
using CyleRa.Compete.Base.ViewManagers;

namespace CyleRa.Compete.Features.Settings.ViewModels
{
    /// <summary>
    /// The connected accounts list (<see cref="ConnectedAccountsViewModel"/>): the linked handicap and the pools account.
    /// </summary>
    public interface IConnectedAccountsViewManager : IBaseViewManager, IProgressViewManager
    {
        void LoadItems(List<ConnectedAccountsItem> items);

        /// <summary>
        /// Called once the location permission prompt has been answered.
        /// </summary>
        void OnPermissionsGranted();

        /// <summary>
        /// Opens the handicap linking flow.
        /// </summary>
        void ShowLinkedHandicapPrompt();

        void ShowLinkedHandicapHome();
    }
}
