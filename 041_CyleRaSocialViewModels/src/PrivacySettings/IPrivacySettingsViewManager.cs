using System;
using System.Collections.Generic;
using Cylera.Social.Model;

namespace CyleRa.Social.ViewModels.PrivacySettings
{
    /// <summary>
    /// The privacy settings screen, as PrivacySettingsViewModel drives it.
    /// </summary>
    public interface IPrivacySettingsViewManager
    {
        void InvokeActionOnMainThread(Action action);

        void IsBusy(object sender, bool isBusy);

        void OnSettingsFetched(IList<PrivacySetting> settingsList);

        void OnSettingsFailed();

        void OnError(Exception ex);
    }
}
