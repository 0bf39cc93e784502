/*
 * Reorders the privacy settings list for display by where each setting's id falls in a fixed
 * sequence, overriding the base view model's rearrange hook.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CyleRa.Social.ViewModels.PrivacySettings;
using Cylera.Social.Model;


namespace CyleRa.Compete.Features.Social.ViewModels
{
    public class CompetePrivacySettingsViewModel : PrivacySettingsViewModel
    {
        public CompetePrivacySettingsViewModel(IPrivacySettingsViewManager viewManager, IPrivacySettingServiceProvider privacySettingsServiceProvider)
            : base(viewManager, privacySettingsServiceProvider)
        {

        }
        protected override IList<PrivacySetting> ReArrangeSettingsList(IList<PrivacySetting> settingsList)
        {
            int[] displaySeq = new int[] {7, 6, 3, 8, 2, 13, 5};
            // Ids absent from the sequence get index -1 and come before listed ones. OrderBy is
            // stable, so those keep their input order.
            return settingsList.OrderBy(x => Array.IndexOf(displaySeq, x.SettingId)).ToList();
        }
    }
}
