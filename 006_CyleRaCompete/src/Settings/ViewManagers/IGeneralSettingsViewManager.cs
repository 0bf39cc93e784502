/*
 * View callbacks for general settings: load the item list, open the privacy, notification and
 * connected account screens, load SolviTro preferences, or open a URL with a title.
 */
using System.Collections.Generic;
using CyleRa.Compete.Base.Models;
using CyleRa.Compete.Base.ViewManagers;

namespace CyleRa.Compete.Settings.ViewManagers
{
    public interface IGeneralSettingsViewManager : IBaseViewManager
    {
        void LoadItems(IList<ViewItem> items);

        void ShowPrivacySettings();

        void ShowNotificationSettings();

        void ShowConnectedAccounts();

        void OpenUrl(string title, string url);

        void LoadSolviTroPreferences();
    }
}
