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

        /// <summary>The user picked a value for a setting (the screens' value sheet calls it).</summary>
        void OnSettingsUpdated(int settingId, int dataValue, string settingString, string valueDescription);

        /// <summary>The user tapped a setting's row.</summary>
        void OnSettingRowSelected(PrivacySetting settingSelected);

        /// <summary>The user tapped the privacy policy row.</summary>
        void OnPrivacyPolicyTapped();
    }
}
